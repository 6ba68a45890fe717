/*
 * Finds data-source plugins by loading every DLL in a folder and creating one instance of each
 * public class that implements IUcwDataSource. The instances go into one shared static list. Init
 * must run before DataSources or SetSelectedDataSource can find anything. A source is then chosen
 * by name and read back through SelectedDataSource.
 */
using System;
using Brarelor.DsTools.Ucw;
using System.Reflection;
using System.Collections.Generic;

using System.IO;
namespace Brarelor.DsTools
{
    public static class DataSourceManager
    {
        private static IUcwDataSource selectedDataSource;

        public static IUcwDataSource SelectedDataSource
        {
            get { return DataSourceManager.selectedDataSource; }
            private set { DataSourceManager.selectedDataSource = value; }
        }

        /// <summary>
        /// Compares names exactly and walks the whole list, so with duplicate names the last match
        /// wins. With no match the previous selection stays, which may still be null.
        /// </summary>
        public static void SetSelectedDataSource(string DataSourceName)
        {
            foreach (IUcwDataSource ds in dataSources)
            {
                if (ds.Name == DataSourceName)
                {
                    SelectedDataSource = ds;
                }
            }
        }

        /// <summary>
        /// Each call appends, so a second call adds another instance of every source. A missing
        /// folder throws from GetFiles, outside the try. Any failure while loading a file, listing
        /// its types or constructing a class is swallowed, and the loop moves to the next file;
        /// sources already added from that file remain.
        /// </summary>
        public static void Init(string Path)
        {
            string[] files = Directory.GetFiles(Path, "*.dll");
            foreach (string s in files)
            {
                try
                {
                    Assembly ass = Assembly.LoadFile(s);
                    foreach (Type t in ass.GetTypes())
                    {
                        if (t.IsPublic && t.IsClass)
                        {
                            foreach (Type inter in t.GetInterfaces())
                            {
                                if (inter == typeof(IUcwDataSource))
                                {
                                    // CreateInstance needs a public parameterless constructor;
                                    // without one it throws, and the rest of that file's types are
                                    // skipped.
                                    IUcwDataSource ds = (IUcwDataSource)Activator.CreateInstance(t);
                                    dataSources.Add(ds);
                                }
                            }
                        }
                    }
                }
                catch
                {

                }
            }
        }

        private static List<IUcwDataSource> dataSources = new List<IUcwDataSource>();
        public static IUcwDataSource[] DataSources
        {
            // Returns a new array on each call, so callers cannot change the list, but the
            // elements are the shared instances.
            get { return dataSources.ToArray(); }
        }
    }
}
