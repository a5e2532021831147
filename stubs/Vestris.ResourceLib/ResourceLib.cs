// Stand-in for Vestris.ResourceLib, which NuGet does not serve here: only the members that
// Asus OSD Themer calls. The PE work (reading and writing Win32 resources) is done by AsmResolver.PE.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using AsmResolver;
using AsmResolver.PE;
using AsmResolver.PE.File;
using AsmResolver.PE.Win32Resources;
using AsmResolver.PE.Win32Resources.Builder;

namespace Vestris.ResourceLib
{
    /// <summary>A resource's type or name: a string or a number.</summary>
    public class ResourceId
    {
        private readonly string name;
        private readonly uint id;

        public ResourceId(string name)
        {
            this.name = name;
        }

        internal ResourceId(IResourceEntry entry)
        {
            name = entry.Name;
            id = entry.Id;
        }

        internal bool Matches(IResourceEntry entry)
        {
            return name != null ? entry.Name == name : entry.Name == null && entry.Id == id;
        }

        internal ResourceDirectory NewDirectory()
        {
            return name != null ? new ResourceDirectory(name) : new ResourceDirectory(id);
        }

        public override string ToString()
        {
            return name ?? id.ToString();
        }
    }

    /// <summary>One Win32 resource: its type, name, language and bytes.</summary>
    public abstract class Resource
    {
        protected ResourceId type;
        protected byte[] data;

        public string TypeName
        {
            get { return type.ToString(); }
        }

        public ResourceId Name { get; set; }

        public ushort Language { get; set; }

        public byte[] WriteAndGetBytes()
        {
            return data;
        }

        /// <summary>Writes this resource into a PE file; its other resources stay as they were.</summary>
        public void SaveTo(string filename)
        {
            PEFile file = PEFile.FromBytes(File.ReadAllBytes(filename));
            ResourceDirectory root = PEImage.FromFile(file).Resources;
            ResourceDirectory languages = GetDirectory(GetDirectory(root, type), Name);
            ResourceData entry = languages.Entries.OfType<ResourceData>().FirstOrDefault(e => e.Id == Language);
            if (entry == null)
            {
                languages.Entries.Add(entry = new ResourceData(Language, null));
            }
            entry.Contents = new DataSegment(data);

            ResourceDirectoryBuffer buffer = new ResourceDirectoryBuffer();
            buffer.AddDirectory(root);
            uint rva = file.OptionalHeader.GetDataDirectory(DataDirectoryIndex.ResourceDirectory).VirtualAddress;
            file.GetSectionContainingRva(rva).Contents = buffer;
            file.UpdateHeaders();
            file.OptionalHeader.SetDataDirectory(DataDirectoryIndex.ResourceDirectory, buffer);
            file.Write(filename);
        }

        private static ResourceDirectory GetDirectory(ResourceDirectory parent, ResourceId id)
        {
            ResourceDirectory directory = parent.Entries.OfType<ResourceDirectory>().FirstOrDefault(id.Matches);
            if (directory == null)
            {
                parent.Entries.Add(directory = id.NewDirectory());
            }
            return directory;
        }
    }

    /// <summary>A resource of any type, held as plain bytes.</summary>
    public class GenericResource : Resource
    {
        public GenericResource(ResourceId type, ResourceId name, ushort language)
        {
            this.type = type;
            Name = name;
            Language = language;
        }

        public byte[] Data
        {
            get { return data; }
            set { data = value; }
        }
    }

    /// <summary>All Win32 resources of a PE file.</summary>
    public class ResourceInfo : IDisposable, IEnumerable<Resource>
    {
        private readonly List<Resource> resources = new List<Resource>();

        public void Load(string filename)
        {
            resources.Clear();
            ResourceDirectory root = PEImage.FromBytes(File.ReadAllBytes(filename)).Resources;
            if (root == null)
            {
                return;
            }
            foreach (ResourceDirectory type in root.Entries.OfType<ResourceDirectory>())
            {
                foreach (ResourceDirectory name in type.Entries.OfType<ResourceDirectory>())
                {
                    foreach (ResourceData language in name.Entries.OfType<ResourceData>())
                    {
                        GenericResource resource = new GenericResource(new ResourceId(type), new ResourceId(name), (ushort)language.Id);
                        resource.Data = language.Contents.WriteIntoArray();
                        resources.Add(resource);
                    }
                }
            }
        }

        public IEnumerator<Resource> GetEnumerator()
        {
            return resources.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }

        /// <summary>
        /// Does nothing in this stub, unlike the library, whose Dispose unloads the module that
        /// Load mapped with LoadLibraryEx.
        /// </summary>
        public void Dispose()
        {
        }
    }
}
