/*
 * Keeps measurement records in a process-wide list backed by a single XML file. MeasurementManager
 * forwards each call to MeasurementRepository, whose static constructor loads the file once on
 * first use. Each save or delete that changes the list rewrites the whole file, and asking for all
 * records first purges those whose Date has year 1. GetMeasurements hands back a copied list, but
 * the records in it are the same objects the repository holds.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml;
using System.Xml.Serialization;

namespace QuaviNo.Core
{
    public static class MeasurementManager
    {
        static MeasurementManager()
        {
        }

        public static MeasurementImage GetMeasurement(int id)
        {
            return MeasurementRepository.GetMeasurement(id);
        }

        /// <summary>
        /// get number of Measurements.
        /// </summary>
        /// <returns>The count.</returns>
        public static int Count()
        {
            return MeasurementRepository.Count();
        }

        /// <summary>
        /// Gets the Measurements.
        /// </summary>
        /// <returns>The Measurements.</returns>
        public static List<MeasurementImage> GetMeasurements()
        {
            // The copy stops callers from adding to or removing from the repository list. Edits to
            // a record still change the held object in memory, though not the file until a later
            // save.
            return new List<MeasurementImage>(MeasurementRepository.GetMeasurements());
        }

        public static int SaveMeasurement(MeasurementImage item)
        {
            return MeasurementRepository.SaveMeasurement(item);
        }

        public static int DeleteMeasurement(int id)
        {
            return MeasurementRepository.DeleteMeasurement(id);
        }

    }

    public class MeasurementRepository
    {
        private static readonly string storeLocation;
        private static List<MeasurementImage> tasks;

        static MeasurementRepository()
        {
            // Must be assigned before ReadXml, which opens this path.
            storeLocation = DatabaseFilePath;
            tasks = new List<MeasurementImage>();
            // If the file does not exist, the empty list from the line above is kept.
            ReadXml();
        }

        public static int Count()
        {
            return tasks.Count;
        }

        private static void ReadXml()
        {
            if (File.Exists(storeLocation))
            {
                var serializer = new XmlSerializer(typeof(List<MeasurementImage>));
                using (var fileStream = new FileStream(storeLocation, FileMode.Open))
                using (var xmlReader = XmlReader.Create(fileStream, new XmlReaderSettings { DtdProcessing = DtdProcessing.Prohibit }))
                {
                    tasks = (List<MeasurementImage>)serializer.Deserialize(xmlReader);
                }
            }
        }

        private static void WriteXml()
        {
            var serializer = new XmlSerializer(typeof(List<MeasurementImage>));
            // StreamWriter replaces any existing file content with the full serialized list.
            using (var streamWriter = new StreamWriter(storeLocation))
            {
                serializer.Serialize(streamWriter, tasks);
            }
        }

        public static string DatabaseFilePath
        {
            get
            {
                // Just pick a name
                var sqliteFilename = "MeasurementDB.xml";

                // This is the recommended location to put a database file, according to
                //   http://developer.android.com/training/basics/data-storage/files.html#GetInternalDirectory
                var personalFolder = Environment.GetFolderPath(Environment.SpecialFolder.Personal);

                // Create the full path
                var path = Path.Combine(personalFolder, sqliteFilename);
                return path;
            }
        }

        public static MeasurementImage GetMeasurement(int id)
        {
            for (int i = 0; i < tasks.Count; i++)
            {
                if (tasks[i].ID == id)
                    return tasks[i];
            }

            // An unknown id yields a new record carrying that ID, which is not added to the list.
            return new MeasurementImage { ID = id };
        }

        public static IEnumerable<MeasurementImage> GetMeasurements()
        {
            for (int i = 0; i < tasks.Count; i++)
            {
                // Year 1 is the year of a default DateTime, so records whose date was never set
                // are deleted. Setting i to -1 restarts the scan at index 0 after the increment,
                // because removal shifts the later items.
                if (tasks[i].Date.Year == 1)
                {
                    DeleteMeasurement(tasks[i].ID);
                    i = -1;
                }
            }            
            return tasks;
        }

        public static int SaveMeasurement(MeasurementImage item)
        {
            // New IDs are one above the current maximum, so deleting the highest record frees its
            // ID for the next insert.
            int max = 0;
            if (tasks.Count > 0)
                max = tasks.Max(x => x.ID);

            if (item.ID == 0)
            {
                item.ID = ++max;
                tasks.Add(item);
            }
            else
            {
                int index = tasks.FindIndex(x => x.ID == item.ID);
                if (index >= 0)
                    tasks[index] = item;
            }
            WriteXml();
            // Returns the new ID for an insert, but the current highest ID for an update. A
            // nonzero ID that is not in the list adds nothing, yet the file is still rewritten.
            return max;
        }

        public static int DeleteMeasurement(int id)
        {
            for (int i = 0; i < tasks.Count; i++)
            {
                if (tasks[i].ID == id)
                {
                    tasks.RemoveAt(i);
                    WriteXml();
                    return 1;
                }
            }
            // -1 means no record had this ID and the file was left untouched.
            return -1;
        }
    }
}
