using System;
using System.Collections.Generic;
using System.Security.Cryptography;
using System.Xml.Serialization;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.IO;

using Interfaces;
using Core.Services;
using Core.DynamicNamesFeatures;

namespace Core.ActionTypes.ImageResize
{
    public class ImageResizeAction : BaseAction, IAction
    {
        private static Dictionary<string, int> extensionIndexes;

        private IActionType at;
        private ResizeUnits resizeUnit = ResizeUnits.Percents;
        private string targetFolder;
        private int newWidth;
        private int newHeight;
        private bool maintainAspectRatio;
        private Codecs codec;
        private int quality;
        private bool _isNew;
        private bool continueToNextActionIfFails = true;
        private bool moveNewFileToNextAction = true;

        public ImageResizeAction(IActionType at) : this(at, false)
        {
        }

        public ImageResizeAction(IActionType at, bool isNew)
        {
            //defaults
            this.Width = 50;
            this.Height = 50;
            this.Quality = 90;
            this.Codec = Codecs.Automatic;
            this.TargetFolder = string.Empty;
            this.MaintainAspectRatio = true;
            this.at = at;
            this.IsNew = isNew;
        }

        public ResizeUnits ResizeUnit
        {
            get { return resizeUnit; }
            set { resizeUnit = value; }
        }

        public string TargetFolder
        {
            get { return targetFolder; }
            set { targetFolder = value; }
        }

        public int Width
        {
            get { return newWidth; }
            set { newWidth = value; }
        }

        public int Height
        {
            get { return newHeight; }
            set { newHeight = value; }
        }

        public bool MaintainAspectRatio
        {
            get { return maintainAspectRatio; }
            set { maintainAspectRatio = value; }
        }

        public Codecs Codec
        {
            get { return codec; }
            set { codec = value; }
        }

        public int Quality
        {
            get { return quality; }
            set { quality = value; }
        }

        private DynamicNamesService GetDynamicNames()
        {
            return ServiceLocator.Resolve<DynamicNamesService>();
        }

        public bool IsNew
        {
            get { return _isNew; }
            set { _isNew = value; }
        }

        public bool ContinueToNextActionIfFails
        {
            get { return continueToNextActionIfFails; }
            set { continueToNextActionIfFails = value; }
        }

        public bool MoveNewFileToNextAction
        {
            get { return moveNewFileToNextAction; }
            set { moveNewFileToNextAction = value; }
        }

        #region IAction Members
        public IActionType ActionType
        {
            get { return at; }
        }

        /// <summary>
        /// An empty TargetFolder counts as valid because the output then goes beside the input
        /// file.
        /// </summary>
        internal bool ValidateTargetFolder()
        {
            string error;

            return IsValidFolderPath(string.IsNullOrEmpty(TargetFolder) ? null : TargetFolder, out error);
        }

        /// <summary>
        /// Determines whether the given target path is valid.
        /// </summary>
        /// <param name="pathToTest">The directory path to check; null counts as valid.</param>
        /// <param name="error">Receives the validation error, if any.</param>
        /// <returns>True if the path is valid, false otherwise.</returns>
        internal bool IsValidFolderPath(string pathToTest, out string error)
        {
            error = string.Empty;

            if (pathToTest == null)
            {
                return true;
            }

            //check the path
            return GetDynamicNames().IsValidDirectory(pathToTest, true, out error);
        }

        /// <summary>
        /// Returns false only when the output name equals the input; every other failure is thrown,
        /// and the caller decides whether to continue to the next action.
        /// </summary>
        public bool DoAction(string inputFile, ActionArgs actionArgs)
        {
            if (!ValidateTargetFolder())
            {
                throw new Exception(LocalizedStrings.GetString(-1910263400));
            }

            //update args
            actionArgs.State = ActionState.Working;

            //make sure source is a file, not a directory
            bool sourceIsDir = Directory.Exists(inputFile);
            if (sourceIsDir)
            {
                throw new Exception(LocalizedStrings.GetString(-1910263362));
            }

            Image resizedImage;
            string outputFilename;
            int newDimensionWidth;
            int newDimensionHeight;
            string mimeType;

            //dispose original image as soon as we don't need it
            using (Image originalImage = Image.FromFile(inputFile))
            {
                //init new with and height
                newDimensionWidth = this.Width;
                newDimensionHeight = this.Height;

                //if percent, recalculate
                if (this.ResizeUnit == ResizeUnits.Percents)
                {
                    // Integer math truncates toward zero: a 1023x767 image at 50% gives 511x383. A
                    // percentage small enough to truncate a side to 0 makes the Bitmap constructor
                    // throw. A side left at 0, as the editor saves the side it does not ask for when
                    // the ratio is kept, takes the other side's percentage.
                    newDimensionWidth = originalImage.Width * (this.Width == 0 ? this.Height : this.Width) / 100;
                    newDimensionHeight = originalImage.Height * (this.Height == 0 ? this.Width : this.Height) / 100;
                }
                else if (this.MaintainAspectRatio) //maintain aspect ratio, so ignore what the user may have chosen for one of the dimensions
                {                                  //(in pixels mode only, because percents don't require maintaining aspect ratio)
                    // In pixel mode with the ratio kept, a nonzero Width always wins and Height is
                    // recomputed, so a Height typed alongside a Width is ignored. Height only
                    // drives the result when Width is 0.
                    if (this.Width == 0) //width is not set, calculate it, because height has been set
                    {
                        // Example: an 800x600 original with Height 300 gives 800*300/600 = 400
                        // wide. The product is formed before the division, so precision is kept
                        // but very large sides could overflow int.
                        newDimensionWidth = originalImage.Width * newDimensionHeight / originalImage.Height;
                    }
                    else //width is set, calculate height
                    {
                        // Example: an 800x600 original with Width 200 gives 600*200/800 = 150
                        // high.
                        newDimensionHeight = originalImage.Height * newDimensionWidth / originalImage.Width;
                    }
                }

                //get target folder path (if blank, the source file's path)
                string fullTargetPath = (string.IsNullOrEmpty(this.TargetFolder))
                    ? Path.GetDirectoryName(inputFile)
                    : GetDynamicNames().ReplacePathTokens(this.TargetFolder, inputFile, false);

                //get output filename
                outputFilename = Path.Combine(fullTargetPath,
                    string.Format(LocalizedStrings.GetString(-1910263550),
                        Path.GetFileNameWithoutExtension(inputFile), newDimensionWidth, newDimensionHeight,
                        Path.GetExtension(inputFile)));


                // Writing over the source is refused before any pixels are drawn. The comparison
                // is ordinal on the path strings, so the same file spelled differently is not
                // caught here.
                if (outputFilename == inputFile)
                {
                    actionArgs.Message = string.Format(LocalizedStrings.GetString(-1910263525));
                    return false;
                }

                //if the output file already exists, find a unique filename for it
                if ((!sourceIsDir && File.Exists(outputFilename)) || (sourceIsDir && Directory.Exists(outputFilename)))
                {
                    // sourceIsDir is always false at this point, because a directory input has
                    // already thrown, so only file existence is checked.
                    outputFilename = GetUniqueEntryName(outputFilename, !sourceIsDir);
                }

                //resize image
                resizedImage = ResizeImage(originalImage, newDimensionWidth, newDimensionHeight, false);
            }

            //get mime type
            mimeType = GetMimeType(this.Codec, inputFile);

            //save image to output file, then free the resized bitmap whether or not the save worked
            using (resizedImage)
            {
                SaveImage(outputFilename, (Bitmap)resizedImage, mimeType, this.Quality);
            }

            //update args
            actionArgs.Message = string.Format(LocalizedStrings.GetString(-1910263480), inputFile);
            actionArgs.OutputFile = outputFilename;

            //return successfully
            return true;
        }

        public string GetMimeType(Codecs codec, string inputFile)
        {
            //do stuff by codec, if automatic, use inputfile's extension...
            switch (codec)
            {
                case Codecs.Automatic:
                    return GetMimeTypeFromExtension(Path.GetExtension(inputFile));
                default:
                    return GetMimeTypeFromExtension(codec.ToString());
            }
        }

        private string GetMimeTypeFromExtension(string extension)
        {
            // extension must be uppercased first, for the following lookup to work
            extension = extension.TrimStart('.').ToUpper();

            // The table is built once and shared by all instances. The null check is not locked,
            // so concurrent first calls may each build one; the last assignment wins and the
            // contents are identical.
            if (extensionIndexes == null)
            {
                Dictionary<string, int> indexes = new Dictionary<string, int>(11);
                indexes.Add(LocalizedStrings.GetString(-1910260064), 0);
                indexes.Add(LocalizedStrings.GetString(-1910260084), 1);
                indexes.Add(LocalizedStrings.GetString(-1910263447), 2);
                indexes.Add(LocalizedStrings.GetString(-1910263437), 3);
                indexes.Add(LocalizedStrings.GetString(-1910260074), 4);
                indexes.Add(LocalizedStrings.GetString(-1910263427), 5);
                indexes.Add(LocalizedStrings.GetString(-1910260054), 6);
                indexes.Add(LocalizedStrings.GetString(-1910263673), 7);
                indexes.Add(LocalizedStrings.GetString(-1910260093), 8);
                indexes.Add(LocalizedStrings.GetString(-1910263663), 9);
                indexes.Add(LocalizedStrings.GetString(-1910263653), 10);
                extensionIndexes = indexes;
            }

            int index;
            if (extensionIndexes.TryGetValue(extension, out index))
            {
                // Indexes 7 to 10 are registered but have no case, so they fall through to the
                // same default mime type as an unknown extension.
                switch (index)
                {
                    case 0:
                        return LocalizedStrings.GetString(-1910263644);
                    case 1:
                    case 2:
                    case 3:
                        return LocalizedStrings.GetString(-1910263628);
                    case 4:
                        return LocalizedStrings.GetString(-1910263612);
                    case 5:
                    case 6:
                        return LocalizedStrings.GetString(-1910263596);
                }
            }

            return LocalizedStrings.GetString(-1910263577);
        }

        /// <summary>
        /// Resizes an image to the given size and returns the new bitmap.
        /// </summary>
        /// <param name="originalImage">The original image to work with.</param>
        /// <param name="newWidth">The new image width.</param>
        /// <param name="newHeight">The new image height.</param>
        /// <param name="shrinkOnly">Not used.</param>
        /// <returns>A resized Image object.</returns>
        public System.Drawing.Image ResizeImage(System.Drawing.Image originalImage, int newWidth, int newHeight,
                                bool shrinkOnly)
        {
            // The new bitmap uses the default 32bpp ARGB format regardless of the source, and the
            // caller owns it and must dispose it.
            Bitmap resizedBitmap = new Bitmap(newWidth, newHeight);

            //draw given image into graphics object
            using (Graphics g = Graphics.FromImage(resizedBitmap))
            {
                // Bicubic high-quality interpolation trades speed for smoother downscaling;
                // DrawImage stretches to fill the whole target, so aspect ratio is whatever the
                // caller computed.
                g.InterpolationMode = InterpolationMode.HighQualityBicubic;
                g.DrawImage(originalImage, 0, 0, newWidth, newHeight);
            }

            return resizedBitmap;
        }

        /// <summary>
        /// Saves the given bitmap as an image onto the given location.
        /// </summary>
        /// <param name="saveLocation">The filename to save to.</param>
        /// <param name="source">The source bitmap to convert into an image.</param>
        /// <param name="mimeType">The mime type of the output image.</param>
        /// <param name="quality">The quality level to use when saving the image.</param>
        private void SaveImage(string saveLocation, Bitmap source, string mimeType, long quality)
        {
            // Quality is passed as long because the Encoder.Quality parameter expects a 64-bit
            // value; encoders that ignore quality, such as PNG or BMP, just skip it.
            EncoderParameter parameter = new EncoderParameter(Encoder.Quality, quality);
            ImageCodecInfo info = GetImageCodecInfo(mimeType);

            // A mime type with no installed GDI+ encoder stops the save before any directory is
            // created.
            if (info == null)
            {
                throw new Exception(string.Format(LocalizedStrings.GetString(-1910263562), mimeType));
            }

            EncoderParameters encoderParameters = new EncoderParameters(1);
            encoderParameters.Param[0] = parameter;

            // check that the given directory exists. if not, create it.
            string destDir = Path.GetDirectoryName(saveLocation);
            // The target folder may come from token replacement and not yet exist, so it is
            // created on demand, including missing parents.
            if (!Directory.Exists(destDir))
            {
                Directory.CreateDirectory(destDir);
            }

            try
            {
                source.Save(saveLocation, info, encoderParameters);
            }
            catch (Exception ex)
            {
                // Save failures are rewrapped with a localized message; the GDI+ error stays
                // available as the inner exception.
                throw new Exception(LocalizedStrings.GetString(-1910263774), ex);
            }
        }

        private ImageCodecInfo GetImageCodecInfo(string mimeType)
        {
            ImageCodecInfo[] encoders = ImageCodecInfo.GetImageEncoders();

            for (int i = 0; i < encoders.Length; i++)
            {
                if (string.Compare(encoders[i].MimeType, mimeType, true) == 0)
                {
                    return encoders[i];
                }
            }

            return null;
        }

        /// <summary>
        /// Gets a unique filename, given a filename. If the given filename does not exist, it is returned unchanged.
        /// </summary>
        /// <param name="newFilename">A source filename to check.</param>
        /// <param name="newIsFile">Indicates whether the source filename is supposed to be a file or a directory.</param>
        /// <returns>New unique filename.</returns>
        private string GetUniqueEntryName(string newFilename, bool newIsFile)
        {
            //get pieces of original filename
            string originalDir = Path.GetDirectoryName(newFilename);
            string originalName = Path.GetFileNameWithoutExtension(newFilename);
            string originalExtension = Path.GetExtension(newFilename);

            //check if original is taken
            string tempOutputName = string.Format(LocalizedStrings.GetString(-1910272269), originalDir, originalName, originalExtension);
            int count = 2;

            //new filename exists as file or directory, so let's change it just a bit
            while ((newIsFile && File.Exists(tempOutputName)) || (!newIsFile && Directory.Exists(tempOutputName)))
            {
                tempOutputName = string.Format(LocalizedStrings.GetString(-1910272506), originalDir, originalName, count, originalExtension);
                count++;
            }

            return tempOutputName;
        }
        #endregion IAction Members

        /// <summary>
        /// Names other than Automatic double as extension keys in GetMimeTypeFromExtension, so
        /// renaming a member changes which mime type it resolves to.
        /// </summary>
        public enum Codecs { Automatic, JPEG, Jpeg = JPEG, BMP, GIF, PNG, TIFF };

        public enum ResizeUnits { Percents, Percentage = Percents, Pixels };
    }
}
