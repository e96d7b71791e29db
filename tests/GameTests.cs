/*
 * Tests that drive a real Game1 one frame at a time, reaching its private fields and keyboard
 * state by reflection. Each test gets a new game, whose constructor plays a first frame so content
 * is loaded before any field is read. Within a test the steps are the same: Press sets the held
 * keys, Frame or Scores sets the state, a frame is played, and the private fields are read back.
 * Dispose undoes MonoGame's static leftovers so that the next test's game can open a window again.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Xunit;

// One window at a time: every test drives a real Game1.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace WindowsGame1.Tests
{
    public class GameTests : IDisposable
    {
        private readonly Game1 game = new Game1();

        public GameTests()
        {
            // Without a fixed step, each RunOneFrame does one Update and one Draw with no waiting,
            // so one call is exactly one step of play.
            game.IsFixedTimeStep = false;
            // The first frame initialises the game and loads its content, so fields such as
            // touchSprite are set before a test touches them.
            game.RunOneFrame();
        }

        public void Dispose()
        {
            game.Dispose();
            // MonoGame expects one game a process: a disposed game leaves the sound device marked
            // open, and its GL context queued for the next game's loop to delete on a closed
            // display. Undo both so that the next test's game starts as the first one did.
            FieldInfo sound = typeof(SoundEffect).GetField("_systemState", BindingFlags.NonPublic | BindingFlags.Static);
            // The field's enum type is read from the field itself and its value is parsed from the
            // name, so that type is never named here.
            sound.SetValue(null, Enum.Parse(sound.FieldType, "NotInitialized"));
            ((List<IntPtr>)typeof(GraphicsDevice).GetField("_disposeContexts", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null)).Clear();
        }

        /// <summary>
        /// Reads a private instance field by its exact name; if the name is wrong, GetField returns
        /// null and the call throws.
        /// </summary>
        private object Field(string name)
        {
            return typeof(Game1).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(game);
        }

        private void Set(string name, object value)
        {
            typeof(Game1).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).SetValue(game, value);
        }

        /// <summary>
        /// SpriteClass is a class, so this is the game's own sprite: setting SGposition on it moves
        /// the square in the game.
        /// </summary>
        private SpriteClass Sprite(string name)
        {
            return (SpriteClass)Field(name);
        }

        // The keys held from now on, as SDL would report them.
        private static void Press(params Keys[] keys)
        {
            // Replacing the static list keeps these keys held in every later frame until the next
            // Press.
            var held = (List<Keys>)typeof(Keyboard).GetField("_keys", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
            held.Clear();
            held.AddRange(keys);
        }

        // Puts both squares somewhere and plays one frame.
        private void Frame(Vector2 player1, Vector2 player2)
        {
            Sprite("touchSprite").SGposition = player1;
            Sprite("touchSprite2").SGposition = player2;
            game.RunOneFrame();
        }

        /// <summary>
        /// Sets each player's two counters to the same value and sets total on its own, so a test
        /// can start from any standing.
        /// </summary>
        private void Scores(int score1, int score2, int total)
        {
            Set("play1_score", score1);
            Set("point1", score1);
            Set("play2_score", score2);
            Set("point2", score2);
            Set("total", total);
        }

        [Fact]
        public void StartLoadsAllContentAndPlacesBothSquares()
        {
            game.RunOneFrame();
            // Expects an 800 by 600 screen, the two start positions and a speed of 2 each way.
            Assert.Equal(new Rectangle(0, 0, 800, 600), game.GraphicsDevice.Viewport.Bounds);
            Assert.Equal(new Vector2(35, 70), Sprite("touchSprite").SGposition);
            Assert.Equal(new Vector2(730, 20), Sprite("touchSprite2").SGposition);
            Assert.Equal(new Vector2(2, 2), Sprite("touchSprite").SGvelocity);
            Assert.Equal(new Vector2(2, 2), Sprite("touchSprite2").SGvelocity);
        }

        [Fact]
        public void KeysMoveEachPlayerBySpeedButNotOffTheScreen()
        {
            Press(Keys.A, Keys.W, Keys.Right, Keys.Down);
            // Player 1 at (0, 0) would step to -2 on both axes, and player 2 at 775 would step to
            // 777, which is past the screen size less the texture's size, so Step keeps all four
            // coordinates.
            Frame(new Vector2(0, 0), new Vector2(775, 575));
            Assert.Equal(new Vector2(0, 0), Sprite("touchSprite").SGposition);
            Assert.Equal(new Vector2(775, 575), Sprite("touchSprite2").SGposition);

            // The walls at the screen's sides have reversed both speeds: set them anew.
            Sprite("touchSprite").SGvelocity = new Vector2(3, 1);
            Sprite("touchSprite2").SGvelocity = new Vector2(2, 2);
            Press(Keys.A, Keys.S, Keys.Right, Keys.Up);
            Frame(new Vector2(400, 100), new Vector2(700, 500));
            // With speed (3, 1), A takes 400 to 397 and S takes 100 to 101; player 2 at speed 2
            // goes to 702 with Right and to 498 with Up.
            Assert.Equal(new Vector2(397, 101), Sprite("touchSprite").SGposition);
            Assert.Equal(new Vector2(702, 498), Sprite("touchSprite2").SGposition);

            // Opposite keys with no new placement undo the last step exactly.
            Press(Keys.D, Keys.W, Keys.Left, Keys.Down);
            game.RunOneFrame();
            Assert.Equal(new Vector2(400, 100), Sprite("touchSprite").SGposition);
            Assert.Equal(new Vector2(700, 500), Sprite("touchSprite2").SGposition);
        }

        [Fact]
        public void BrickSendsSquareBackTheWayItCame()
        {
            // Both positions are expected to touch a brick, which negates both speeds from (2, 2)
            // to (-2, -2).
            Frame(new Vector2(100, 365), new Vector2(610, 150));
            Assert.Equal(new Vector2(-2, -2), Sprite("touchSprite").SGvelocity);
            Assert.Equal(new Vector2(-2, -2), Sprite("touchSprite2").SGvelocity);

            Press(Keys.D);
            game.RunOneFrame();
            // With the speed negated, D steps by SGvelocity.X = -2, so the square goes left from
            // 100 to 98.
            Assert.Equal(new Vector2(98, 365), Sprite("touchSprite").SGposition);
        }

        [Fact]
        public void GoldCoinScoresFiftyForItsTakerOnce()
        {
            Frame(new Vector2(132, 450), new Vector2(360, 380));
            // The same positions a second time must add nothing, so each player stays at 50 and
            // total at 100.
            Frame(new Vector2(132, 450), new Vector2(360, 380));
            Assert.Equal(50, (int)Field("play1_score"));
            Assert.Equal(50, (int)Field("point1"));
            Assert.Equal(50, (int)Field("play2_score"));
            Assert.Equal(50, (int)Field("point2"));
            Assert.Equal(100, (int)Field("total"));
            var taken = (int[])Field("t");
            Assert.Equal(0, taken[1]);
            Assert.Equal(0, taken[15]);
            Assert.Equal(1, taken[2]);
        }

        [Fact]
        public void SwapCoinSwapsTheSquares()
        {
            // Touching the swap coin exchanges the two positions, and a second swap coin at (500,
            // 50) exchanges them again.
            Frame(new Vector2(240, 180), new Vector2(500, 50));
            Assert.Equal(new Vector2(500, 50), Sprite("touchSprite").SGposition);
            Assert.Equal(new Vector2(240, 180), Sprite("touchSprite2").SGposition);

            Frame(new Vector2(500, 50), new Vector2(550, 280));
            Assert.Equal(new Vector2(550, 280), Sprite("touchSprite").SGposition);
            Assert.Equal(new Vector2(500, 50), Sprite("touchSprite2").SGposition);
            // Swap coins score nothing.
            Assert.Equal(0, (int)Field("total"));
        }

        [Fact]
        public void HidingCoinHidesTheRivalUntilItTouchesARevealBrick()
        {
            // Player 1 takes the hiding coin, which sets SG2_state; player 2 then touching the
            // brick at (410, 310) sets it back.
            Frame(new Vector2(360, 300), new Vector2(610, 150));
            Assert.Equal(1, (int)Field("SG2_state"));
            Frame(new Vector2(500, 50), new Vector2(410, 310));
            Assert.Equal(0, (int)Field("SG2_state"));

            // G19 is moved to where player 2 can take it in the next frame, which sets SG1_state
            // for the other player.
            Sprite("G19").SGposition = new Vector2(360, 300);
            Frame(new Vector2(100, 365), new Vector2(360, 300));
            Assert.Equal(1, (int)Field("SG1_state"));
            Frame(new Vector2(290, 140), new Vector2(500, 50));
            Assert.Equal(0, (int)Field("SG1_state"));
            Assert.Equal(0, (int)Field("total"));
        }

        [Fact]
        public void LeaderAtLeastFiftyAheadWinsBonusOnTouch()
        {
            Scores(100, 60, 160);
            // A lead of 100 - 60 = 40 is under 50, so touching changes nothing.
            Frame(new Vector2(400, 60), new Vector2(410, 60));
            Assert.Equal(100, (int)Field("play1_score"));
            Assert.Equal(new Vector2(410, 60), Sprite("touchSprite2").SGposition);

            Scores(100, 50, 150);
            Frame(new Vector2(400, 60), new Vector2(410, 60));
            // A lead of exactly 50 is enough: 100 + 750 = 850, the total goes from 150 to 900, the
            // loser goes to (2000, 2000) and pf records player 1.
            Assert.Equal(850, (int)Field("play1_score"));
            Assert.Equal(850, (int)Field("point1"));
            Assert.Equal(900, (int)Field("total"));
            Assert.Equal(new Vector2(2000, 2000), Sprite("touchSprite2").SGposition);
            Assert.Equal(1, (int)Field("pf"));

            Scores(50, 100, 150);
            // The same case with the leader reversed records player 2 in pf.
            Frame(new Vector2(400, 60), new Vector2(410, 60));
            Assert.Equal(850, (int)Field("point2"));
            Assert.Equal(new Vector2(2000, 2000), Sprite("touchSprite").SGposition);
            Assert.Equal(2, (int)Field("pf"));
        }

        [Fact]
        public void PlayEndsAtSevenHundredFiftyWithTheHigherScoreWinning()
        {
            Scores(250, 400, 650);
            // Player 2 takes the gold coin at (132, 450): 650 + 50 = 700 is still under 750, so pf
            // stays 0 and the speeds are unchanged.
            Frame(new Vector2(400, 60), new Vector2(132, 450));
            Assert.Equal(0, (int)Field("pf"));
            Assert.Equal(new Vector2(2, 2), Sprite("touchSprite").SGvelocity);

            // The next coin brings the total to 750; player 2 leads 450 to 250, so pf is 2 and
            // both speeds drop to zero.
            Frame(new Vector2(400, 60), new Vector2(30, 325));
            Assert.Equal(750, (int)Field("total"));
            Assert.Equal(2, (int)Field("pf"));
            Assert.Equal(Vector2.Zero, Sprite("touchSprite").SGvelocity);
            Assert.Equal(Vector2.Zero, Sprite("touchSprite2").SGvelocity);

            // The winner is taken anew each frame, and keys move nothing any more.
            Scores(550, 500, 1050);
            // With both speeds zero, Move's steps are all zero, so held keys leave the squares
            // where Frame put them.
            Press(Keys.D, Keys.Left);
            Frame(new Vector2(400, 60), new Vector2(500, 50));
            Assert.Equal(1, (int)Field("pf"));
            Assert.Equal(new Vector2(400, 60), Sprite("touchSprite").SGposition);
            Assert.Equal(new Vector2(500, 50), Sprite("touchSprite2").SGposition);

            // The final bar, 300 wide from x 250 at row 256, fills by 550 / 1500 up to x 360.
            typeof(Game1).GetMethod("Draw", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(game, new object[] { new GameTime() });
            var band = new Color[800];
            // Row 259 lies inside the bar: x 355 is inside the fill, x 365 is past its end at 360,
            // and x 650 is past the bar's right edge at 550.
            game.GraphicsDevice.GetBackBufferData(new Rectangle(0, 259, 800, 1), band, 0, 800);
            Assert.Equal(Color.Green, band[355]);
            Assert.Equal(Color.Gray, band[365]);
            Assert.Equal(Color.CornflowerBlue, band[650]);
        }

        [Fact]
        public void EscapeEndsTheGame()
        {
            Press(Keys.Escape);
            // Run returns only when the game exits, so the test passes only if Escape ends the
            // loop.
            game.Run();
        }
    }
}
