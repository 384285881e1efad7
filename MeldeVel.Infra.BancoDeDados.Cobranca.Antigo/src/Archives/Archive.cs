/*
 * Maps one row of the Archive table, whose name comes from DataBaseConstants.PrefixoDeTabela, onto
 * typed properties. Each property is backed by a TableAdapterField that holds the column name,
 * display description and database type. The properties only convert between the field values and
 * .NET types. ArchiveService fills them from disk, writes them back to disk and saves changes.
 */
using MeldeVel.Infra.BancoDeDados.Cobranca.Antigo.Common;
using Obberel.DI;
using System;
using System.ComponentModel;
using System.Data;
using System.IO;

namespace MeldeVel.Infra.BancoDeDados.Cobranca.Antigo.Archives
{
    public class Archive : TableAdapter
    {
        
        public Archive() : base(Definition.TableName, false)
        {
        }

        /// <summary>
        /// Runs the default constructor first, so the table setup and every field object exist
        /// before CopyBy fills them from pArchive.
        /// </summary>
        public Archive(Archive pArchive) : this()
        {

            this.CopyBy(pArchive);
        }

        public struct Definition
        {
            public static readonly string TableName = DataBaseConstants.PrefixoDeTabela("Archive");
        }

        public struct FieldsName
        {
            public static readonly string ID = "ID";
            public static readonly string FileName = "FileName";
            public static readonly string FileDate = "FileDate";
            public static readonly string FileType = "FileType";
            public static readonly string File = "File";
        }

        public struct FieldsDescription
        {
            public static readonly string ID = "Código";
            public static readonly string FileName = "Nome do Arquivo";
            public static readonly string FileDate = "Data";
            public static readonly string FileType = "Tipo";
            public static readonly string File = "Arquivo";
        }

        private TableAdapterField m_ID = new TableAdapterField(FieldsName.ID, FieldsDescription.ID, DbType.Int32, 11, 0, true, true);
        private TableAdapterField m_FileName = new TableAdapterField(FieldsName.FileName, FieldsDescription.FileName, 300);
        private TableAdapterField m_FileDate = new TableAdapterField(FieldsName.FileDate, FieldsDescription.FileDate, DbType.DateTime);
        private TableAdapterField m_FileType = new TableAdapterField(FieldsName.FileType, FieldsDescription.FileType, 10);
        private TableAdapterField m_File = new TableAdapterField(FieldsName.File, FieldsName.File, DbType.Binary);

        public int ID
        {
            get { return m_ID.GetInt32(); }
            set { m_ID.Value = value; }
        }

        public string FileName
        {
            get { return m_FileName.GetString(); }
            set { m_FileName.Value = value; }
        }

        public DateTime FileDate
        {
            get { return m_FileDate.GetDateTime(); }
            set { m_FileDate.Value = value; }
        }

        public string FileType
        {
            get { return m_FileType.GetString(); }
            set { m_FileType.Value = value; }
        }

        public MemoryStream File
        {
            // The column holds a byte array, and every read wraps it in a new MemoryStream, so
            // each caller gets its own position. When no bytes are stored, an empty stream is
            // returned.
            get { return m_File.Value != null ? new MemoryStream((byte[])m_File.Value) : new MemoryStream(); }
            // ToArray takes the whole content whatever the stream's Position is, so a stream that
            // was already read still stores all its bytes. The setter needs a non-null stream.
            set { m_File.Value = value.ToArray(); }
        }

        /// <summary>
        /// This property has no TableAdapterField behind it, so it lives only in memory.
        /// ArchiveService sets it after rewriting a file, and Browsable(false) hides it from
        /// property grids.
        /// </summary>
        [Browsable(false)]
        public bool WasUpdated { get; set; }
    }
}
