/*
 * Builds the bottom bar from one background image 1024 by 85 pixels and twelve buttons, whose
 * names, sizes and places come from parallel arrays read by the same index. DrawObject draws the
 * background first and then each button, all offset by the bar's position.
 */
using System.Drawing;
using System.Windows.Forms;
using Microsoft.DirectX;
using Microsoft.DirectX.Direct3D;
using Microsoft.DirectX.DirectInput;

namespace WindowsApplication1 {
	internal class LetterBoxBottom {
		private int _xPos;
		private int _yPos;
		private Microsoft.DirectX.Direct3D.Sprite _mySprite;
		public Microsoft.DirectX.Direct3D.Sprite mySprite {set{ _mySprite = value;}}

		private simpleBackground myBG;
		private button[] myButtons = new button[12];
		/// <summary>
		/// Each name is the stem shared by that button's entries in ArtAssets' name list, such as
		/// bag1_normal and bag1_pressed. The four size and position arrays must stay in the same
		/// order and length as this one.
		/// </summary>
		private string[] myButtonNames = new string[]{"accomplishment_journal", "crafting", "fellowship",  "journal", "main_menu", "quest", "inventory", "bag1", "bag2", "bag3", "bag4", "button_autoattack"};
		private int[] myBHeights = new int[]{30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 63};
		private int[] myBWidths = new int[]{30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 30, 63};
		private int[] myBxPosition = new int[]{128, 54, 92, 202, 18, 165, 940, 901, 862, 823, 785, 249};
		private int[] myByPosition = new int[]{41, 41, 41, 41, 41, 41, 41, 41, 41, 41, 41, 18};

		public LetterBoxBottom(Microsoft.DirectX.Direct3D.Device parentDevice, Microsoft.DirectX.DirectInput.Device parentInputDevice, int xPos, int yPos) {
			_xPos = xPos;
			_yPos = yPos;

			myBG = new simpleBackground("LetterBoxBottom", 1024, 85, 0, 0);
			int i = 0;
			foreach(string name in myButtonNames){
				myButtons[i] = new button(name, myBWidths[i], myBHeights[i], myBxPosition[i], myByPosition[i], parentInputDevice);
				i++;
			}
		}
		public void DrawObject(ArtAssets myArtAssets, System.Drawing.Point mousePosition, bool drawTiles){
			myBG.draw(myArtAssets, mousePosition, drawTiles, _mySprite, _xPos, _yPos);
			foreach(button myButton in myButtons){
				myButton.draw(myArtAssets, mousePosition, drawTiles, _mySprite, _xPos, _yPos);
			}
		}
	}
}
