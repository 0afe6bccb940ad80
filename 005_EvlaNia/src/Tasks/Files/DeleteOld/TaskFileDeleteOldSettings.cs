/*
 * Holds the settings of an action that deletes files under Folder whose last write time is more
 * than Days days ago, and can then remove empty subfolders. Serialize and Deserialize share one
 * version-0 field order, Setup edits this instance through a modal dialog, and Apply deletes using
 * the current field values.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using RaltaVik;
using RaltaVik.Exceptions;
using RaltaVik.Extensions;
using EvlaNia.MetaServer;
using MiroNor;

namespace EvlaNia.Tasks.Files.DeleteOld
{
	public class TaskFileDeleteOldSettings:ITaskActionSettings,ITaskSettings,ISerializable
	{
		public Guid TypeId
		{
			get { return new Guid("{1F12F26B-4A14-463A-9E46-E458E553FA68}"); }
		}
		public string Label
		{
			get { return "Delete Old Files"; }
		}
		public override string ToString()
		{
			return Label;
		}
		public string Category
		{
			get { return "Task"; }
		}
		public bool Enabled { get; set; }
		public string Description{ get; set; }
		public string Settings
		{
			get { return Folder; }
		}
		public string Folder="";
		public int Days=365;
		public bool RemoveEmptyFolders=false;
		public TaskFileDeleteOldSettings()
		{
			Enabled = true;
			Description = "";
		}
		public ISerializable Deserialize(TextDeserializer reader)
		{
			// A version number comes first and only 0 is understood; any other value throws
			// DeserializeException. Fields are read in the exact order Serialize writes them, into
			// a new instance rather than this one.
			int majorClassVersion=reader.ReadInt32();
			if(majorClassVersion==0)
			{
			var descriptor = new TaskFileDeleteOldSettings();
			descriptor.Enabled=reader.ReadBoolean();
			descriptor.Description=reader.ReadString();
			descriptor.Folder=reader.ReadString();
			descriptor.Days=reader.ReadInt32();
				descriptor.RemoveEmptyFolders = reader.ReadBoolean();
			return descriptor;
			}
			throw new DeserializeException(this.GetType(),majorClassVersion);
		}
		public void Serialize(TextSerializer writer)
		{
			writer.Write(0);
			writer.Write(Enabled);
			writer.Write(Description);
			writer.Write(Folder);
			writer.Write(Days);
			writer.Write(RemoveEmptyFolders);
		}
		public bool Setup(AppSettings appSettings, Control parent, string actionNumber, ServerInfo serverInfo, Guid taskId,
			string taskName, bool trace)
		{
			using (var dialog = new TaskFileDeleteOldSetupDialog(appSettings, this, actionNumber, serverInfo))
			{
				return (DialogResult.OK == dialog.ShowDialog(parent));
			}
		}
		public void Apply(ServerInfo serverInfo, string taskTempDirectory,TaskDefinition task)
		{
			// This is the cut-off point: with Days=365, a file last written 400 days ago is older
			// than oldDate and is deleted, while one written 100 days ago is kept.
			var oldDate=DateTime.Now-new TimeSpan(Days, 0, 0, 0);
			foreach(var filePath in Directory.EnumerateFiles(Folder, "*.*",SearchOption.AllDirectories))
			{
				if(oldDate>File.GetLastWriteTime(filePath))
				{
					// Each file is deleted on its own, so a failure on one file is ignored and the
					// scan goes on to the next.
					try
					{		
						Utilities.DeleteFile(filePath);
					}
					catch
					{}
				}
			}
			if(RemoveEmptyFolders)
			{
				bool removedFolder;
				// Whole passes repeat while the previous pass removed a folder, so folders that
				// only qualify after an earlier removal are caught on a later pass; an exception
				// ends the current pass early.
				do
				{
					removedFolder=false;
					try
					{
						foreach(var emptyFolder in 	Directory.EnumerateDirectories(Folder, "*.*",SearchOption.AllDirectories).Where(folder=>Utilities.IsDirectoryEmpty(folder)))
						{
							Utilities.DeleteDirectory(emptyFolder);
							removedFolder = true;
						}
					}
					catch
					{}
				}while(removedFolder);
			}
		}
	}
}
