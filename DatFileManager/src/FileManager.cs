/*
 * Reads text files of key=value lines and rewrites the image names found under the EMPTYIMAGE and
 * FREIGHTIMAGE[0] to FREIGHTIMAGE[7] keys. FileManager loads a file as an array of lines, saves
 * such an array, and lists the files in a folder. FileNamingTool.ReadImages fills a tool from one
 * file. The caller may then change the image names or FileName. WriteImages moves the file, and a
 * .png beside it, when FileName changed, then rewrites the matching lines in place. ReadImages
 * must run before WriteImages, because it sets both paths.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;

namespace DatFileManager
{
    public enum WayType
    {
        None, air, track, electrified_track, water, tram_track, road, monorail_track, narrowgauge_track
    }


    public static class FileManager
    {
        /// <summary>
        /// Reads the whole file into memory, one entry per line without line terminators. Any
        /// exception, such as a missing or locked file, yields null instead of propagating, so
        /// callers must test for null. The finally block closes the reader on both paths.
        /// </summary>
        public static string[] FileToLineArray(string file)
        {
            StreamReader sr = null;
            try
            {
                List<string> lineList = new List<string>();
                sr = new StreamReader(file);
                string line;
                while ((line = sr.ReadLine()) != null)
                {
                    lineList.Add(line);
                }
                return lineList.ToArray();
            }
            catch
            {
                return null;
            }
            finally
            {
                if (sr != null)
                {
                    sr.Close();
                    sr.Dispose();
                }
                GC.Collect();
            }
        }

        /// <summary>
        /// The StreamWriter creates the file or truncates an existing one, so the array replaces
        /// the whole content; an empty array leaves an empty file. Failures give false rather than
        /// an exception.
        /// </summary>
        public static bool LineArrayToFile(string[] lineArray, string file)
        {
            StreamWriter sw = null;
            try
            {
                sw = new StreamWriter(file);
                foreach (string line in lineArray)
                {
                    sw.WriteLine(line);
                }
                return true;
            }
            catch
            {
                return false;
            }
            finally
            {
                if (sw != null)
                {
                    sw.Close();
                    sw.Dispose();
                }
                GC.Collect();
            }
        }

        /// <summary>
        /// The pattern is built as "*." plus extension, so "dat" searches "*.dat". Exceptions from
        /// Directory.GetFiles, such as a missing folder, are not caught here. The result keeps
        /// GetFiles' order.
        /// </summary>
        public static string[] GetFilesInFolder(string folder, string extension, bool recursive)
        {
            SearchOption so;
            if (recursive)
            {
                so = SearchOption.AllDirectories;
            }
            else
            {
                so = SearchOption.TopDirectoryOnly;
            }
            List<string> returnValue = new List<string>();
            string[] filesInFolder = Directory.GetFiles(folder, "*." + extension, so);
            foreach (string file in filesInFolder)
            {
                returnValue.Add(file);
            }
            return returnValue.ToArray();
        }
    }

    /// <summary>
    /// Holds one file's path and the image base names read from it. Sorting uses the explicit
    /// IComparable, which orders by FileName with String.Compare's culture-sensitive rules; a null
    /// name sorts first.
    /// </summary>
    public class FileNamingTool : IComparable<FileNamingTool>
    {
        /// <summary>
        /// OriginalFileName is where the file sits on disk, and FileName is where it should be.
        /// WriteImages moves the file only when the two differ.
        /// </summary>
        public string OriginalFileName { get; set; }
        public string FileName { get; set; }
        /// <summary>
        /// Each image property holds the value only up to its first '.', or null when the file has
        /// no matching key.
        /// </summary>
        public string EmptyImage { get; set; }
        public string FreightImage0 { get; set; }
        public string FreightImage1 { get; set; }
        public string FreightImage2 { get; set; }
        public string FreightImage3 { get; set; }
        public string FreightImage4 { get; set; }
        public string FreightImage5 { get; set; }
        public string FreightImage6 { get; set; }
        public string FreightImage7 { get; set; }

        int IComparable<FileNamingTool>.CompareTo(FileNamingTool other)
        {
            return String.Compare(this.FileName, other.FileName);
        }

        /// <summary>
        /// Sets both paths to the same value, so a later WriteImages moves nothing unless FileName
        /// is changed in between.
        /// </summary>
        public void ReadImages(string fileName)
        {
            string[] lineArray = FileManager.FileToLineArray(fileName);
            if (lineArray == null)
                throw new IOException("Cannot read " + fileName);
            OriginalFileName = fileName;
            FileName = fileName;
            foreach (string line in lineArray)
            {
                // Splitting on the first '=' only lets values contain '='. Lines without '=' are
                // ignored.
                string[] splitLine = line.Split(new char[] { '=' }, 2);
                if (splitLine.Length == 2)
                {
                    string parameterName = splitLine[0];
                    // Keys match after trimming and upper-casing, by prefix, so
                    // "FreightImage[2][0][0]=cargo.1.2" stores "cargo" in FreightImage2. When
                    // several lines share a prefix, the last one read wins.
                    if (parameterName.Trim().ToUpper().StartsWith("EMPTYIMAGE"))
                    {
                        EmptyImage = splitLine[1].Split(new char[] { '.' }, 2)[0];
                    }
                    else if (parameterName.Trim().ToUpper().StartsWith("FREIGHTIMAGE[0]"))
                    {
                        FreightImage0 = splitLine[1].Split(new char[] { '.' }, 2)[0];
                    }
                    else if (parameterName.Trim().ToUpper().StartsWith("FREIGHTIMAGE[1]"))
                    {
                        FreightImage1 = splitLine[1].Split(new char[] { '.' }, 2)[0];
                    }
                    else if (parameterName.Trim().ToUpper().StartsWith("FREIGHTIMAGE[2]"))
                    {
                        FreightImage2 = splitLine[1].Split(new char[] { '.' }, 2)[0];
                    }
                    else if (parameterName.Trim().ToUpper().StartsWith("FREIGHTIMAGE[3]"))
                    {
                        FreightImage3 = splitLine[1].Split(new char[] { '.' }, 2)[0];
                    }
                    else if (parameterName.Trim().ToUpper().StartsWith("FREIGHTIMAGE[4]"))
                    {
                        FreightImage4 = splitLine[1].Split(new char[] { '.' }, 2)[0];
                    }
                    else if (parameterName.Trim().ToUpper().StartsWith("FREIGHTIMAGE[5]"))
                    {
                        FreightImage5 = splitLine[1].Split(new char[] { '.' }, 2)[0];
                    }
                    else if (parameterName.Trim().ToUpper().StartsWith("FREIGHTIMAGE[6]"))
                    {
                        FreightImage6 = splitLine[1].Split(new char[] { '.' }, 2)[0];
                    }
                    else if (parameterName.Trim().ToUpper().StartsWith("FREIGHTIMAGE[7]"))
                    {
                        FreightImage7 = splitLine[1].Split(new char[] { '.' }, 2)[0];
                    }
                }
            }
        }

        /// <summary>
        /// Any move comes before the rewrite, so the lines are read from, and written back to, the
        /// new location.
        /// </summary>
        public void WriteImages()
        {
            if (OriginalFileName != FileName)
            {
                // A target folder that does not exist is reported, and nothing is moved or written.
                if (Directory.Exists(Path.GetDirectoryName(FileName)))
                {
                    // File.Move throws if FileName already exists, which leaves both paths
                    // unchanged.
                    File.Move(OriginalFileName, FileName);
                    // And the PNG
                    string originalPNG = Path.ChangeExtension(OriginalFileName, ".png");
                    string newPNG = Path.ChangeExtension(FileName, ".png");
                    if (File.Exists(originalPNG))
                        File.Move(originalPNG, newPNG);
                    // Updated only after both moves succeed, so calling WriteImages again does not
                    // try to move the file a second time.
                    OriginalFileName = FileName;
                }
                else
                    throw new DirectoryNotFoundException("No folder for " + FileName);
            }
            // Open the file and write the new lines
            string[] lineArray = FileManager.FileToLineArray(FileName);
            // Every line is copied in its original order. Only lines whose key matches are
            // rebuilt, so all other content survives unchanged.
            List<string> newLineArray = new List<string>();
            foreach (string line in lineArray)
            {
                string newLine = line;
                string[] splitLine = line.Split(new char[] { '=' }, 2);
                if (splitLine.Length == 2)
                {
                    string parameterName = splitLine[0];
                    if (parameterName.Trim().ToUpper().StartsWith("EMPTYIMAGE"))
                    {
                        // The key text is kept exactly as written, spacing and letter case
                        // included. Only the part before the first '.' changes, so
                        // "EmptyImage[S]=old.0.1" with EmptyImage "new" becomes
                        // "EmptyImage[S]=new.0.1". A null name concatenates as empty.
                        newLine = parameterName + "=" + EmptyImage;
                        // The extension is the old value from its first '.', so "empty.0.0"
                        // keeps ".0.0"; a value with no '.' has none.
                        string[] ext = splitLine[1].Split(new char[] { '.' }, 2);
                        newLine += ext.Length == 2 ? "." + ext[1] : "";
                    }
                    else if (parameterName.Trim().ToUpper().StartsWith("FREIGHTIMAGE[0]"))
                    {
                        // Each FREIGHTIMAGE branch rebuilds its line the same way as EMPTYIMAGE,
                        // using the matching FreightImage property and the old suffix.
                        newLine = parameterName + "=" + FreightImage0;
                        string[] ext = splitLine[1].Split(new char[] { '.' }, 2);
                        newLine += ext.Length == 2 ? "." + ext[1] : "";
                    }
                    else if (parameterName.Trim().ToUpper().StartsWith("FREIGHTIMAGE[1]"))
                    {
                        newLine = parameterName + "=" + FreightImage1;
                        string[] ext = splitLine[1].Split(new char[] { '.' }, 2);
                        newLine += ext.Length == 2 ? "." + ext[1] : "";
                    }
                    else if (parameterName.Trim().ToUpper().StartsWith("FREIGHTIMAGE[2]"))
                    {
                        newLine = parameterName + "=" + FreightImage2;
                        string[] ext = splitLine[1].Split(new char[] { '.' }, 2);
                        newLine += ext.Length == 2 ? "." + ext[1] : "";
                    }
                    else if (parameterName.Trim().ToUpper().StartsWith("FREIGHTIMAGE[3]"))
                    {
                        newLine = parameterName + "=" + FreightImage3;
                        string[] ext = splitLine[1].Split(new char[] { '.' }, 2);
                        newLine += ext.Length == 2 ? "." + ext[1] : "";
                    }
                    else if (parameterName.Trim().ToUpper().StartsWith("FREIGHTIMAGE[4]"))
                    {
                        newLine = parameterName + "=" + FreightImage4;
                        string[] ext = splitLine[1].Split(new char[] { '.' }, 2);
                        newLine += ext.Length == 2 ? "." + ext[1] : "";
                    }
                    else if (parameterName.Trim().ToUpper().StartsWith("FREIGHTIMAGE[5]"))
                    {
                        newLine = parameterName + "=" + FreightImage5;
                        string[] ext = splitLine[1].Split(new char[] { '.' }, 2);
                        newLine += ext.Length == 2 ? "." + ext[1] : "";
                    }
                    else if (parameterName.Trim().ToUpper().StartsWith("FREIGHTIMAGE[6]"))
                    {
                        newLine = parameterName + "=" + FreightImage6;
                        string[] ext = splitLine[1].Split(new char[] { '.' }, 2);
                        newLine += ext.Length == 2 ? "." + ext[1] : "";
                    }
                    else if (parameterName.Trim().ToUpper().StartsWith("FREIGHTIMAGE[7]"))
                    {
                        newLine = parameterName + "=" + FreightImage7;
                        string[] ext = splitLine[1].Split(new char[] { '.' }, 2);
                        newLine += ext.Length == 2 ? "." + ext[1] : "";
                    }
                }
                newLineArray.Add(newLine);
            }
            // A failed write throws, but any move done above stays in place, and OriginalFileName
            // already points to the new path.
            if (!FileManager.LineArrayToFile(newLineArray.ToArray(), FileName))
                throw new IOException("Cannot write " + FileName);
        }
    }
}
