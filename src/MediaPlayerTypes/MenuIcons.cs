using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace syviLia.MiscFormComponents
{
	/// <summary>
	/// Draws owner drawn menu items with an icon from an image list beside their text
	/// </summary>
	public class MenuIcons : Component
	{
		#region Variables
		private ImageList oImageList;
		private Hashtable oIconIndices = new Hashtable();	//MenuItem -> image index
		#endregion

		#region constructor
		public MenuIcons(IContainer container)
		{
			// Adding itself to the container lets the form dispose this component together with
			// its other components.
			container.Add(this);
		}
		#endregion

		#region Properties
		public ImageList ImageList
		{
			get{return oImageList;}
			set{oImageList = value;}
		}
		#endregion

		#region Public Functions
		/// <summary>
		/// Give an owner drawn menu item the image at index imageIndex of the image list
		/// </summary>
		public void SetMenuIcons(MenuItem item, string imageIndex)
		{
			// A non-numeric index throws here, before any handler is attached; registering the
			// same item twice attaches each handler twice.
			oIconIndices[item] = int.Parse(imageIndex);
			// These events fire only for items with OwnerDraw set, and both handlers read the
			// image list, so set ImageList before the menu is shown.
			item.MeasureItem += new MeasureItemEventHandler(this.oMenuItem_MeasureItem);
			item.DrawItem += new DrawItemEventHandler(this.oMenuItem_DrawItem);
		}//End Method
		#endregion

		#region event handlers
		private void oMenuItem_MeasureItem(object sender, MeasureItemEventArgs e)
		{
			MenuItem item = (MenuItem)sender;
			SizeF textSize = e.Graphics.MeasureString(item.Text, SystemInformation.MenuFont);
			// The 8 pixels are 2 before the icon, 4 between icon and text and 2 after it: 16-pixel
			// icons and 60-pixel text give 16 + 8 + 60 = 84.
			e.ItemWidth = oImageList.ImageSize.Width + 8 + (int)textSize.Width;
			// The taller of icon and text, with 2 pixels above and below; drawing starts 2 pixels
			// down.
			e.ItemHeight = Math.Max(oImageList.ImageSize.Height, (int)textSize.Height) + 4;
		}//End Method

		private void oMenuItem_DrawItem(object sender, DrawItemEventArgs e)
		{
			MenuItem item = (MenuItem)sender;
			bool selected = (e.State & DrawItemState.Selected) == DrawItemState.Selected;
			e.Graphics.FillRectangle(selected ? SystemBrushes.Highlight : SystemBrushes.Menu, e.Bounds);
			// The item must have gone through SetMenuIcons, since its stored index is unboxed
			// here.
			oImageList.Draw(e.Graphics, e.Bounds.X + 2, e.Bounds.Y + 2, (int)oIconIndices[item]);
			e.Graphics.DrawString(item.Text, SystemInformation.MenuFont,
				selected ? SystemBrushes.HighlightText : SystemBrushes.MenuText,
				e.Bounds.X + oImageList.ImageSize.Width + 6, e.Bounds.Y + 2);
		}//End Method
		#endregion
	}//End Class MenuIcons
}//End Namespace syviLia.MiscFormComponents
