/*
 * Holds the settings for monitoring work and turns them into text and back through the
 * ISerializable members. The settings are flags for queues, memory and CPU, a folder, a delay in
 * minutes and a queues file name. Serialize writes a version number followed by the six values.
 * Deserialize reads that number first and picks the matching field layout, so older stored data
 * loads with the newer flags set to false.
 */
using System;
using MiroNor;

namespace EvlaNia
{
    public class Monitoring : ISerializable
    {
        #region Fields

        public bool MonitorQueues = false;

        public bool MonitorMemory = false;

        public bool MonitorCpu = false;

        /// <summary>
        /// Folder to monitor
        /// </summary>
        public string Folder = string.Empty;

        /// <summary>
        /// Delay between monitoring data collections
        /// </summary>
        public int DelayMinutes = 1;

        /// <summary>
        /// Name of the file with collected Queues data
        /// </summary>
        public string QueuesFileName = "metaserver-monitor.json";

        #endregion Fields


        #region Constructors

        public Monitoring()
        { }

        /// <summary>
        /// Takes MonitorQueues first, the order older version streams store it, and forwards to the
        /// six-argument constructor with MonitorCpu false, so data from versions 0 and 1 never
        /// turns CPU monitoring on.
        /// </summary>
        public Monitoring(bool monitorQueues, string folder, string queuesFileName, int delayMinutes, bool monitorMemory)
            : this(folder, delayMinutes, monitorQueues, queuesFileName, monitorMemory, false)
        { }

        public Monitoring(string folder, int delayMinutes, bool monitorQueues, string queuesFileName, bool monitorMemory, bool monitorCpu)
        {
            this.Folder = folder;
            this.DelayMinutes = delayMinutes;
            this.MonitorQueues = monitorQueues;
            this.QueuesFileName = queuesFileName;
            this.MonitorMemory = monitorMemory;
            this.MonitorCpu = monitorCpu;
        }
        #endregion Constructors
        #region ISerializable Members

        public Guid TypeId => new Guid("{C1522CEC-24A4-4F0F-B690-E89E6B8E04A0}");

        public string Label => "Monitoring";

        public string Category => "Settings";

        public ISerializable Deserialize(TextDeserializer reader)
        {
            int version = reader.ReadInt32();

            /* version history:
                0: Initial
                1: added MonitorMemory
                2: added MonitorCpu
            */
            switch (version)
            {
                // Version 0 data has no memory flag, so MonitorMemory comes out false.
                case 0:
                    return new Monitoring(
                        reader.ReadBoolean(), //MonitorQueues
                        reader.ReadString(),  //folder
                        reader.ReadString(),  //QueuesFileName
                        reader.ReadInt32(),   //DelayMinutes
                        false);//monitorMemory

                case 1:
                    return new Monitoring(
                        reader.ReadBoolean(),//MonitorQueues
                        reader.ReadString(),//folder
                        reader.ReadString(),//QueuesFileName
                        reader.ReadInt32(),//DelayMinutes
                        reader.ReadBoolean());//monitorMemory

                // Version 2 moves folder and delay to the front; these reads must keep exactly the
                // order of the writes in Serialize.
                case 2:
                    return new Monitoring(
                        reader.ReadString(),//folder
                        reader.ReadInt32(),//DelayMinutes
                        reader.ReadBoolean(),//MonitorQueues
                        reader.ReadString(),//QueuesFileName
                        reader.ReadBoolean(),//monitorMemory
                        reader.ReadBoolean());//monitorCpu

                // An unknown version throws instead of reading fields under a guessed layout.
                default:
                    throw new RaltaVik.Exceptions.DeserializeException(GetType(), version);
            }//switch
        }

        public void Serialize(TextSerializer writer)
        {
            // New data is always tagged version 2, which selects the matching case in Deserialize
            // when it is read back.
            writer.Write(2);//version

            writer.Write(Folder);
            writer.Write(DelayMinutes);
            writer.Write(MonitorQueues);
            writer.Write(QueuesFileName);
            writer.Write(MonitorMemory);
            writer.Write(MonitorCpu);
        }
        #endregion ISerializable Members
    }//Monitoring
}
