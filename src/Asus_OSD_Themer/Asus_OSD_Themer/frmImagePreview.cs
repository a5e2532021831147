using System.Drawing;
using System.Windows.Forms;


namespace Asus_OSD_Themer
{
    public partial class frmImagePreview : Form
    {
        /// <summary>
        /// Create a form that represents an image preview
        /// </summary>
        /// <param name="img">The image to be displayed in the picture box.</param>
        /// <param name="title">The title or filename of the image to be displayed.</param>
        public frmImagePreview(Image img, string title)
        {
            InitializeComponent();
            // The picture box takes the image's exact pixel size, so the image is shown unscaled;
            // the form is then given the same size, and AutoSize lets it grow to fit.
            this.picPreview.Image = img;
            this.picPreview.Width = img.Width;
            this.picPreview.Height = img.Height;
            this.Text = title;
            this.Width = this.picPreview.Width;
            this.Height = this.picPreview.Height;
        }
    }
}
