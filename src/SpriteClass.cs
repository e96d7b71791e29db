using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace WindowsGame1
{
    /// <summary>
    /// One square, brick or coin of the maze: a texture at a position inside a screen of the
    /// given size. The texture's size is the sprite's size for collisions.
    /// </summary>
    public class SpriteClass
    {
        private Texture2D texture;
        private Vector2 screenSize;
        public Vector2 SGposition;
        /// <summary>
        /// Pixels moved per frame while a key is held: X for left and right, Y for up and down.
        /// </summary>
        public Vector2 SGvelocity;

        public SpriteClass(Texture2D texture, Vector2 position, Vector2 screenSize)
        {
            this.texture = texture;
            SGposition = position;
            this.screenSize = screenSize;
        }

        /// <summary>
        /// True when the two sprites' rectangles overlap.
        /// </summary>
        public bool Collides(SpriteClass other)
        {
            return Bounds().Intersects(other.Bounds());
        }

        /// <summary>
        /// Player 1's controls: W, A, S and D.
        /// </summary>
        public void Use()
        {
            Move(Keys.A, Keys.D, Keys.W, Keys.S);
        }

        /// <summary>
        /// Player 2's controls: the arrow keys.
        /// </summary>
        public void Use2()
        {
            Move(Keys.Left, Keys.Right, Keys.Up, Keys.Down);
        }

        private Rectangle Bounds()
        {
            return new Rectangle((int)SGposition.X, (int)SGposition.Y, texture.Width, texture.Height);
        }

        private void Move(Keys left, Keys right, Keys up, Keys down)
        {
            KeyboardState key = Keyboard.GetState();
            if (key.IsKeyDown(left))
                Step(new Vector2(-SGvelocity.X, 0));
            if (key.IsKeyDown(right))
                Step(new Vector2(SGvelocity.X, 0));
            if (key.IsKeyDown(up))
                Step(new Vector2(0, -SGvelocity.Y));
            if (key.IsKeyDown(down))
                Step(new Vector2(0, SGvelocity.Y));
        }

        // A step that would leave the screen is not taken, so a square placed off the screen
        // stays where it is.
        private void Step(Vector2 step)
        {
            Vector2 next = SGposition + step;
            if (next.X >= 0 && next.Y >= 0 && next.X <= screenSize.X - texture.Width && next.Y <= screenSize.Y - texture.Height)
                SGposition = next;
        }
    }
}
