using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace PewPew
{
	/// <summary>
	/// Draws the background texture twice, one copy right above the other, and moves both down the
	/// screen so the screen stays covered while it scrolls.
	/// </summary>
	class ScrollingBackground
	{
		#region Variables
		private Texture2D texture;
		private int screenWidth;
		private float offset;
		#endregion

		#region Load content
		public void Load(GraphicsDevice device, Texture2D backgroundTexture)
		{
			texture = backgroundTexture;
			screenWidth = device.Viewport.Width;
			offset = 0;
		}
		#endregion

		#region Render and update functions
		public void Update(GameTime gameTime)
		{
			// Moves 1 pixel per 16 ms of frame time and wraps by the texture's height, so the
			// upper copy takes the lower one's place seamlessly.
			offset += gameTime.ElapsedGameTime.Milliseconds / 16f;
			offset = offset % texture.Height;
		}

		public void Draw(SpriteBatch spriteBatch)
		{
			// Centred horizontally on the screen.
			float x = (screenWidth - texture.Width) / 2f;
			spriteBatch.Draw(texture, new Vector2(x, offset), Color.White);
			spriteBatch.Draw(texture, new Vector2(x, offset - texture.Height), Color.White);
		}
		#endregion
	}
}
