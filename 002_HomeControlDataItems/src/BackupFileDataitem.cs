/*
 * Pairs a backup file's name with the time it was created.
 */
using System;

namespace HomeControl.DataItems
{
    public class BackupFileDataitem
    {
        public string FileName
        { get; set; }
        public DateTime CreationDateTime
        { get; set; }
    }
}
