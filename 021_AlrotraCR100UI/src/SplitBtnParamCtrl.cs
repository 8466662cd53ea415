/*
 * User control that pairs a parameter status picture with a split button and hands its image list
 * and context menu to that button. Assigning a context menu hooks its item clicks and matches each
 * item's image to its position, so clicking an item shows that item's image on the button.
 */
using System;
using System.Windows.Forms;

namespace Alrotra.CR100UI
{
    public partial class SplitBtnParamCtrl : UserControl
    {
        public SplitBtnParamCtrl()
        {
            InitializeComponent();
        }

        public SplitButton EditCtrl
        {
            get
            {
                return splitBtn;
            }
        }

        public Ixmerix.UIControlLibrary.ParamStatusPicture ParamStatus
        {
            get { return this.paramStatus; }
        }

        public ImageList ImageList
        {
            get
            {
                return splitBtn.ImageList;
            }
            set
            {
                splitBtn.ImageList = value;
                if (value != null)
                {
                    // A non-empty list starts the button on its first image, and an empty one
                    // clears the image with -1. Assigning null leaves ImageIndex as it was.
                    if (value.Images.Empty) splitBtn.ImageIndex = -1;
                    else splitBtn.ImageIndex = 0;
                }

            }
        }

        /// <summary>
        /// Get/Set ContextMenuStrip object.
        /// Make sure ImageList is of the same size/sequence as its corresponding standard ContextMenuStrip images.
        /// </summary>
        public override ContextMenuStrip ContextMenuStrip
        {
            get
            {
                return splitBtn.ContextMenuStrip;
            }

            set
            {
                splitBtn.ContextMenuStrip = value;
                if (value == null) return;
                splitBtn.ContextMenuStrip.ItemClicked += new ToolStripItemClickedEventHandler(ContextMenuStripItem_Click);

                if (value.ImageList != null)
                {
                    this.ImageList = value.ImageList;
                    // Items and images are paired by position up to the shorter of the two. With 5
                    // items and 3 images, items 0-2 get images 0-2 and items 3-4 keep their own
                    // index.
                    for (int i = 0; i < value.Items.Count && i < ImageList.Images.Count; i++)
                    {
                        value.Items[i].ImageIndex = i;
                    }
                }
            }
        }

        private void ContextMenuStripItem_Click(object sender, EventArgs e)
        {
            ToolStripItem item = sender as ToolStripItem;
            // ItemClicked is raised with the menu strip as sender, so the clicked item comes from
            // the event arguments. A sender that is itself an item is used directly.
            if (item == null)
            {
                ToolStripItemClickedEventArgs ie = e as ToolStripItemClickedEventArgs;
                if (ie != null)
                {
                    item = ie.ClickedItem;
                }
            }

            if (item != null)
            {
                splitBtn.ImageIndex = item.ImageIndex;
            }
        }
    }
}
