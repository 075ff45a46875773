/*
 * Event data for one file handling: the pattern used and the names of the input and output files.
 * The constructor assigns through the public setters, and every property stays writable after
 * construction.
 */
using System;
using Common.Entities;

namespace Common
{
    public class FileHandlingMessageEventArgs : EventArgs
    {
        private FilePattern _filePattern;
        private string _inputFileName;
        private string _outputFileName;

        public FileHandlingMessageEventArgs(FilePattern filePattern, string inputFileName, string outputFileName)
        {
            FilePattern = filePattern;
            InputFileName = inputFileName;
            OutputFileName = outputFileName;
        }

        public FilePattern FilePattern
        {
            get
            {
                return _filePattern;
            }
            set
            {
                _filePattern = value;
            }
        }

        public string InputFileName
        {
            get
            {
                return _inputFileName;
            }
            set
            {
                _inputFileName = value;
            }
        }

        public string OutputFileName
        {
            get
            {
                return _outputFileName;
            }
            set
            {
                _outputFileName = value;
            }
        }
    }
}
