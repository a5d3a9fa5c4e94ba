/*
 * A WinForms panel that lets a user pick, preview and clear an image for the User being edited,
 * and store it in a per-user image repository through AdministrationAddIn. The constructor takes
 * the User from the parent form. PreBindPanelToData localizes the file dialog filter, binds the
 * User and records its file name. PostBindPanelToData, which reads the _graphicFileName that
 * PreBindPanelToData set, loads the image and picks a display mode. Browse and Clear change the
 * picture and mark it dirty. PersistImage writes or deletes the repository copy against the last
 * saved name and then resets the shared name and dirty state.
 */
using BrariVan.Core.BOM;
using BrariVan.Core.BOM.Administration;
using BrariVan.Core.Security;
using BrariVan.Application.Framework.AOM;
using BrariVan.Application.Framework.WinForms;
using System;
using System.Drawing.Imaging;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using BrariVan.Utility.Common.Logging;
using BrariVan.Framework.ErrorHandling;

namespace BrariVan.Application.TechnicianClient.AddIn.Administration
{
    public partial class UserGraphicPanel : BrariVanPanel
    {
        /// <summary>
        /// Placeholder {0} receives the localized label for BitmapNameId and {1} the one for
        /// AllFilesId, so the first filter entry combines every listed image extension.
        /// </summary>
        private const string _graphicFilter = "{1}|*.bmp;*.jpg;*.jpeg;*.jpe;*.jfif;*.jfi;*.gif;*.png;*.wmf;*.ico;*.tif;*.tiff|{0} (*.bmp)|*.bmp|JPEG (*.jpg,*.jpeg,*.jpe,*.jfif)|*.jpg;*.jpeg;*.jpe;*.jfif;*.jfi|GIF (*.gif)|*.gif|TIFF (*.tif,*.tiff)|*.tif;*.tiff|PNG (*.png)|*.png|ICO (*.ico)|*.ico";
        private const string IconFileExtension = "ico";
        private const string UserRepositoryName = "UserRepository";
        private const int BitmapNameId = 618;
        private const int AllFilesId = 837;
        private User _user;
        private BrariVanForm _parentForm;
        /// <summary>
        /// Holds only the file name with no directory, and is used as the repository key for this
        /// user's image.
        /// </summary>
        private string _graphicFileName;
        /// <summary>
        /// Name as last bound or persisted; PersistImage passes it as the old name to replace or
        /// delete, and ClearGraphic checks it.
        /// </summary>
        private string _previousGraphicFileName;
        /// <summary>
        /// True while the displayed image differs from the repository copy; PersistImage does
        /// nothing unless it is set.
        /// </summary>
        private bool _isDirty;

        public UserGraphicPanel(BrariVanForm parentForm)
            : base(parentForm)
        {
            _parentForm = parentForm;
            // The form's editable object must be a User, because every later method reads _user
            // without a null check.
            _user = _parentForm.EditableObject as User;

            InitializeComponent();
        }

        /// <summary>
        /// Any repository exception counts as "not found", and the code then falls back to reading
        /// ImagePath as a full file path.
        /// </summary>
        private void LoadGraphicFromFileStorage()
        {
            Image image = null;

            try
            {
                // Hidden first so that a successful load leaves the label hidden; it is shown
                // again if both sources fail.
                HideImageNotFoundLabel();
                image = AdministrationAddIn.Instance.GetImage(UserRepositoryName, _user.Id, _graphicFileName);
            }
            catch (Exception)
            {
                image = null;
            }

            if (image == null)
            {
                if (!string.IsNullOrEmpty(_user.ImagePath))
                {
                    try
                    {
                        // Older records may still hold a full path; an image that loads here is
                        // queued to be copied into the repository.
                        image = Image.FromFile(_user.ImagePath);
                    }
                    catch (Exception)
                    {
                        image = null;
                    }

                    // we want to mark as dirty so we can attempt to save the old image to our repository
                    // but when we load it from the repository, we don't want to save it
                    if (image != null)
                    {
                        // change the ImagePath to just the file name
                        _user.ImagePath = _graphicFileName;
                        _isDirty = true;
                    }
                }
            }

            if (image != null)
            {
                imagePictureBox.Image = image;
            }
            else
            {
                ShowImageNotFoundLabel();
            }
        }

        /// <summary>
        /// The label and the picture box both fill imagePanel, so z-order and Visible together
        /// decide which of them shows.
        /// </summary>
        private void ShowImageNotFoundLabel()
        {
            imageNotFoundLabel.BringToFront();
            imageNotFoundLabel.Visible = true;
        }

        private void HideImageNotFoundLabel()
        {
            imageNotFoundLabel.SendToBack();
            imageNotFoundLabel.Visible = false;
        }

        protected override void PreBindPanelToData()
        {
            base.PreBindPanelToData();

            // get the labels for the open file dialog
            var bitmapName = AdministrationAddIn.Instance.Localizer.GetLabelLocalized(BitmapNameId);
            var allFiles = AdministrationAddIn.Instance.Localizer.GetLabelLocalized(AllFilesId);

            // get the filters
            selectGraphicFileDialog.Filter = string.Format(_graphicFilter, bitmapName, allFiles);
            userBindingSource.DataSource = _user;            
            // Example: ImagePath "C:\pics\a.jpg" gives "a.jpg", and that name becomes the baseline
            // that PersistImage later replaces or deletes.
            _graphicFileName = GetGraphicFileName(_user.ImagePath);
            _previousGraphicFileName = _graphicFileName;
        }

        protected override void PostBindPanelToData()
        {
            browseButton.Enabled = !ParentBrariVanForm.ReadOnly;
            clearButton.Enabled = !ParentBrariVanForm.ReadOnly;
            // The path is read-only here and changes only through Browse or Clear.
            fileNameTextBox.ReadOnly = true;
            LoadGraphicFromFileStorage();
            SetImageSizeMode();            
        }

        /// <summary>
        /// Inner failures become "Unknown image file format", and any exception, including that
        /// one, is wrapped in ApplicationErrorException with the LoadUserGraphic code.
        /// </summary>
        private void BrowseAndSetNewImage()
        {
            try
            {
                if (selectGraphicFileDialog.ShowDialog() == DialogResult.OK)
                {

                    string filePath = selectGraphicFileDialog.FileName;

                    try
                    {
                        // The name and ImagePath are set before the file is read, so they already
                        // hold the new name if decoding then throws.
                        _graphicFileName = GetGraphicFileName(filePath);
                        _user.ImagePath = _graphicFileName;
                        HideImageNotFoundLabel();
                        FileStream fs = new FileStream(filePath, FileMode.Open, FileAccess.Read);
                        Image image = Image.FromStream(fs);

                        // re-draw image
                        Bitmap bmp = new Bitmap(image.Width, image.Height, PixelFormat.Format24bppRgb);
                        // The image is copied into a new 24-bit bitmap so the stream can be
                        // closed; an image made by Image.FromStream needs its stream open. Alpha
                        // is lost in the copy.
                        using (Graphics g = Graphics.FromImage(bmp))
                        {
                            g.DrawImage(image, 0, 0, image.Width, image.Height);
                        }

                        // dispose of other Image
                        image.Dispose();
                        fs.Close();

                        imagePictureBox.Image = bmp;
                    }
                    catch
                    {
                        throw new InvalidOperationException("Unknown image file format.");
                    }

                    SetImageSizeMode();
                    _isDirty = true;
                }
            }
            catch (Exception ex)
            {
                throw new ApplicationErrorException(ex, AdministrationModuleErrorCode.LoadUserGraphic);
            }
        }

        /// <summary>
        /// LastIndexOf returns -1 when there is no separator, so Substring(0) returns the whole
        /// string. Null or empty input gives "".
        /// </summary>
        private string GetGraphicFileName(string imagePath)
        {
           if (string.IsNullOrEmpty(imagePath))
            {
                return "";
            }

            // extract the graphic file name without the directory
            int index = imagePath.LastIndexOf(Path.DirectorySeparatorChar);
            return imagePath.Substring(index+1);
        }

        /// <summary>
        /// _graphicFileName becomes null while ImagePath becomes "", and PersistImage later copies
        /// that null into ImagePath.
        /// </summary>
        private void ClearGraphic()
        {
            imagePictureBox.Image = null;
            _graphicFileName = null;
            _user.ImagePath = "";

            // don't mark is dirty if there never was an image
            if (string.IsNullOrEmpty(_previousGraphicFileName))
            {
                // With no earlier image there is nothing in the repository to delete, so nothing
                // is left pending.
                _isDirty = false;
            }
            else
            {
                _isDirty = true;
            }

            HideImageNotFoundLabel();
            SetImageSizeMode();            
        }

        /// <summary>
        /// When the box is checked, images use Zoom but icons use AutoSize. When it is unchecked,
        /// every image uses AutoSize.
        /// </summary>
        private void SetImageSizeMode()
        {
            if (stretchImageCheckBox.Checked)
            {
                // if it is a ico file then set it at "AutoSize" mode
                // since icons are not properly stretched we have to do this special handling
                // see http://support.microsoft.com/kb/815175 for details
                if (IsImageAnIcon()) 
                {
                     imagePictureBox.SizeMode =  PictureBoxSizeMode.AutoSize;
                }
                else
                {
                    imagePictureBox.SizeMode =  PictureBoxSizeMode.Zoom;
                }
            }
            else
            {
                imagePictureBox.SizeMode =  PictureBoxSizeMode.AutoSize;
            }

            // fill up the panel if the sizemode property will allow it
            if (imagePictureBox.Image != null && imagePictureBox.SizeMode == PictureBoxSizeMode.AutoSize)
            {
                // Undocking at the origin lets an oversized image extend past the panel, so the
                // panel's AutoScroll can scroll it.
                imagePictureBox.Dock = DockStyle.None;
                imagePictureBox.Location = new Point(0, 0);
            }
            else
            {
                // Size is set before Dock.Fill so that the box matches the panel, whether it is
                // empty or zoomed.
                imagePictureBox.Size = imagePanel.Size;
                imagePictureBox.Dock = DockStyle.Fill;
            }
        }

        /// <summary>
        /// A browsed file is redrawn into a memory bitmap whose RawFormat is not Icon, so for
        /// browsed images only the "ico" name ending detects an icon.
        /// </summary>
        private bool IsImageAnIcon()
        {
            bool isIcon = false;

            if (_graphicFileName == null  || imagePictureBox.Image == null)
            {
                isIcon = false;
            }
            else if (_graphicFileName.ToLower().EndsWith(IconFileExtension)
                || (imagePictureBox.Image.RawFormat == ImageFormat.Icon))
            {
                isIcon = true;
            }
            else
            {
                isIcon = false;
            }
            return isIcon;
        }

        /// <summary>
        /// The designer attaches this to the check box's Click event, so setting Checked from code
        /// does not call it.
        /// </summary>
        private void stretchImageCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            SetImageSizeMode();
        }

        private void clearButton_Click(object sender, EventArgs e)
        {
            ClearGraphic();
        }

        private void browseButton_Click(object sender, EventArgs e)
        {
            BrowseAndSetNewImage();
        }

        /// <summary>
        /// A null image with an earlier name is deleted from the repository, and a failed delete is
        /// logged rather than thrown. In every other dirty case, both names and the image go to the
        /// add-in's PersistImage.
        /// </summary>
        public void PersistImage()
        {
            // get the image
            Image image = imagePictureBox.Image;

            // check if the file was loaded from a file, or a graphic is already assigned
            if (_isDirty)
            {
                // if the file is being deleted, then delete it from our repository (if we can), otherwise we don't need to do anything
                if (image == null && !string.IsNullOrEmpty(_previousGraphicFileName))
                {
                    try
                    {
                        AdministrationAddIn.Instance.DeleteImage(UserRepositoryName, _user.Id, _previousGraphicFileName);
                    }
                    catch (Exception ex)
                    {
                        Log.Error(ex, "Failed to delete image. Repository: " + UserRepositoryName + " Id: " + _user.Id.ToString() + " Name: " +_previousGraphicFileName);
                    }
                }
                else
                {
                    AdministrationAddIn.Instance.PersistImage(_previousGraphicFileName, _graphicFileName, image, _user.Id, UserRepositoryName);
                }                            

                // After saving, the current name becomes the new baseline, so a second call does
                // nothing until the image changes again.
                _user.ImagePath = _graphicFileName;
                _previousGraphicFileName = _user.ImagePath;
                _isDirty = false;
            }        
        }        
    }
}
