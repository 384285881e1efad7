/*
 * Maps rows of the ContractBankLicense table and keeps each row tied to an Archive record
 * referenced by ArchiveId. The constructor hooks four TableAdapter events. On add or update, the
 * archive is added or updated according to its StateRecord, and a newly added archive's ID is
 * written back into ArchiveId. After a select, the archive is reloaded by that ID, and on remove
 * the archive is removed. The Archive property loads or creates its object lazily and copies the
 * archive's ID, file name, type and date into this object whenever it is assigned.
 */
using MeldeVel.Infra.BancoDeDados.Cobranca.Antigo.Archives;
using MeldeVel.Infra.BancoDeDados.Cobranca.Antigo.BillOfExchanges;
using MeldeVel.Infra.BancoDeDados.Cobranca.Antigo.Common;
using Obberel.DI;
using Obberel.Framework;
using System;
using System.Data;
using static MeldeVel.Infra.BancoDeDados.Cobranca.Antigo.Common.DataBaseConstants;

namespace MeldeVel.Infra.BancoDeDados.Cobranca.Antigo.ContractsBanks
{
    public class ContractBankLicense : TableAdapter
    {
        private TableAdapterField m_ID = new TableAdapterField(FieldsName.ID, FieldsDescription.ID, DbType.Int32, 11, 0, true,true);
        private TableAdapterField m_ContractBankId = new TableAdapterField(FieldsName.ContractBankId, FieldsDescription.ContractBankId, DbType.Int32);
        /// <summary>
        /// The name string for this field is "ArquiveId", taken from FieldsName.ArchiveId, so the
        /// property name and the field name differ.
        /// </summary>
        private TableAdapterField m_ArchiveId = new TableAdapterField(FieldsName.ArchiveId, FieldsDescription.ArchiveId, DbType.Int32);
        /// <summary>
        /// Built from FieldsName.ModeId, whose string is "ModeId". Both ModeId and ModeIdEnum read
        /// and write through this field.
        /// </summary>
        private TableAdapterField m_ModelId = new TableAdapterField(FieldsName.ModeId, FieldsDescription.ModeId, DbType.Int32);
        private TableAdapterField m_OtherInfo1 = new TableAdapterField(FieldsName.OtherInfo1, FieldsDescription.OtherInfo1, Size: 20);
        private TableAdapterField m_Branch = new TableAdapterField(FieldsName.Branch, FieldsDescription.Branch, Size: 50);
        private TableAdapterField m_BankCode = new TableAdapterField(FieldsName.BankCode, FieldsDescription.BankCode, Size: 10);
        private TableAdapterField m_WalletCode = new TableAdapterField(FieldsName.WalletCode, FieldsDescription.WalletCode, Size: 10);
        private TableAdapterField m_SourceBank = new TableAdapterField(FieldsName.SourceBank, FieldsDescription.SourceBank, DbType.Boolean);
        private TableAdapterField m_LayoutRemessa = new TableAdapterField(FieldsName.LayoutRemessa, FieldsDescription.LayoutRemessa, Size: 20);
        private TableAdapterField m_CarteiraNome = new TableAdapterField(FieldsName.CarteiraNome, FieldsDescription.CarteiraNome, Size: 200);
        private TableAdapterField m_SacadorAvalista = new TableAdapterField(FieldsName.SacadorAvalista, FieldsDescription.SacadorAvalista, Size: 60);
        private TableAdapterField m_CnpjCpfSacador = new TableAdapterField(FieldsName.CnpjCpfSacador, FieldsDescription.CnpjCpfSacador, Size: 50);

        public struct Definition
        {
            public static readonly string TableName = DataBaseConstants.PrefixoDeTabela("ContractBankLicense");
            /// <summary>
            /// Built the same way as TableName. The constructors here pass only TableName to the
            /// base.
            /// </summary>
            public static readonly string TableNameOld = DataBaseConstants.PrefixoDeTabela("ContractBankLicenseOld");
        }

        public ContractBankLicense() : base(Definition.TableName)
        {
            // One handler serves both add and update, so a new license and an edited one both save
            // their archive according to its StateRecord.
            OnBeforeAdd += new TableAdapterEventHandler(ContractBankLicense_OnBeforeSave);
            OnBeforeUpdate += new TableAdapterEventHandler(ContractBankLicense_OnBeforeSave);
            OnAfterSelect += new TableAdapterEventHandler(ContractBankLicense_OnAfterSelect);
            OnBeforeRemove += new TableAdapterEventHandler(ContractBankLicense_OnBeforeRemove);
        }

        public ContractBankLicense(ContractBankLicense contractBankLicense) : this()
        {
            CopyBy(contractBankLicense);
            // Reading the source's Archive may load or create it on the source first. Assigning
            // the new Archive through the setter then points ArchiveId, FileName, FileType and
            // FileDate at it.
            Archive = new Archive(contractBankLicense.Archive);
        }

        public struct FieldsName
        {
            public static readonly string ID = "ID";
            public static readonly string ArchiveId = "ArquiveId";
            public static readonly string ModeId = "ModeId";
            public static readonly string ContractBankId = "ContractBankId";
            public static readonly string OtherInfo1 = "OtherInfo1";
            public static readonly string Branch = "Branch";
            public static readonly string BankCode = "BankCode";
            public static readonly string WalletCode = "WalletCode";
            public static readonly string SourceBank = "SourceBank";
            public static readonly string LayoutRemessa = "LayoutRemessa";
            public static readonly string CarteiraNome = "CarteiraNome";
            public static readonly string SacadorAvalista = "SacadorAvalista";
            public static readonly string CnpjCpfSacador = "CnpjCpfSacador";
        }

        public struct FieldsDescription
        {
            public static readonly string ID = "Código";
            public static readonly string ArchiveId = "Id do Arquivo";
            public static readonly string ModeId = "Modalidade";
            public static readonly string ContractBankId = "Contrato";
            public static readonly string OtherInfo1 = "OtherInfo1";
            public static readonly string Branch = "Agência";
            public static readonly string BankCode = "Código do Banco";
            public static readonly string WalletCode = "Código da Carteira";
            public static readonly string SourceBank = "Origem Banco";
            public static readonly string LayoutRemessa = "Layout de Remessa";
            public static readonly string CarteiraNome = "Nome da Carteira";
            public static readonly string SacadorAvalista = "Sacador / Avalista Remessa";
            public static readonly string CnpjCpfSacador = "CPF / CNPJ";
        }

        public int ID
        {
            get
            {
                return m_ID.GetInt32();
            }
            set
            {
                m_ID.Value = value;
            }
        }

        public int ContractBankId
        {
            get
            {
                return m_ContractBankId.GetInt32();
            }
            set
            {
                m_ContractBankId.Value = value;
            }
        }

        public int ArchiveId
        {
            get
            {
                return m_ArchiveId.GetInt32();
            }
            set
            {
                m_ArchiveId.Value = value;
            }
        }

        public int ModeId
        {
            get
            {
                return m_ModelId.GetInt32();
            }
            set
            {
                // The stored number is the same one ModeIdEnum casts to and from, so setting
                // ModeIdEnum to an enum member stores that member's integer value here.
                m_ModelId.Value = value.To<int>();
            }
        }

        public BoeModeEnum ModeIdEnum
        {
            // A plain enum cast: a stored number with no matching BoeModeEnum member still
            // converts without error.
            get => (BoeModeEnum)ModeId;
            set => ModeId = value.To<int>();
        }

        public string OtherInfo1
        {
            get
            {
                return m_OtherInfo1.GetString();
            }
            set
            {
                m_OtherInfo1.Value = value;
            }
        }

        public string Branch
        {
            get
            {
                return m_Branch.GetString();
            }
            set
            {
                m_Branch.Value = value;
            }
        }

        /// <summary>
        /// Cache for the archive. It stays null until the Archive getter or setter fills it, and
        /// the save and remove handlers all reach the archive through it.
        /// </summary>
        private Archive m_Archive = null;
        public Archive Archive
        {
            get
            {
                // There are three cases. With a nonzero ArchiveId and nothing cached, the archive
                // is loaded by key through the setter, so file name, type and date are copied too.
                // With ArchiveId 0 and nothing cached, a new Archive is created and cached
                // directly, leaving FileName, FileType and FileDate unset. Otherwise the cached
                // object is returned. For example, with ArchiveId 5 and no cache, the first read
                // calls GetByKey<Archive>(5) and later reads reuse the result.
                if (ArchiveId != 0 && m_Archive == null)
                    Archive = DbMeldeVel.GetByKey<Archive>(ArchiveId);
                else if (m_Archive == null)
                    return m_Archive = DbMeldeVel.CreateObject<Archive>();

                return m_Archive;
            }
            set
            {
                // Copies the ID of whatever archive is assigned. An archive not yet added carries
                // its current ID into ArchiveId until OnBeforeSave replaces it after Archive.Add.
                // Assigning null throws here.
                ArchiveId = value.ID;
                FileName = value.FileName;
                FileType = value.FileType;
                FileDate= value.FileDate;
                m_Archive = value;
            }
        }

        /// <summary>
        /// FileName, FileDate and FileType have private setters and are set only by the Archive
        /// setter, so they reflect the archive last assigned, not anything read from this row's
        /// fields.
        /// </summary>
        public string FileName
        {
            get;
            private set;
        }

        public DateTime FileDate
        {
            get;
            private set;
        }

        public string FileType
        {
            get;
            private set;
        }

        public string BankCode
        {
            get => m_BankCode.GetString();
            set => m_BankCode.Value = value;
        }

        public string WalletCode
        {
            get => m_WalletCode.GetString();
            set => m_WalletCode.Value = value;
        }

        public bool SourceBank
        {
            get => m_SourceBank.GetBoolean();
            set => m_SourceBank.Value = value;
        }

        public string LayoutRemessa
        {
            get => m_LayoutRemessa.GetString();
            set => m_LayoutRemessa.Value = value;
        }

        public string CarteiraNome
        {
            get => m_CarteiraNome.GetString();
            set => m_CarteiraNome.Value = value;
        }

        public string SacadorAvalista
        {
            get => m_SacadorAvalista.GetString();
            set => m_SacadorAvalista.Value = value;
        }

        public string CnpjCpfSacador
        {
            get => m_CnpjCpfSacador.GetString();
            set => m_CnpjCpfSacador.Value = value;
        }

        void ContractBankLicense_OnBeforeSave(object sender, TableAdapterEventArgs e)
        {
            // Gives the base a log list before the archive calls below run, when none exists yet.
            if (LogCollection == null)
                LogCollection = new System.Collections.Generic.List<Obberel.DI.Log>();

            // Reading Archive runs its lazy getter, so a license with ArchiveId 0 and no archive
            // assigned gets a freshly created Archive whose StateRecord picks the branch. For
            // Added, the archive is written and its new ID copied into ArchiveId, so the license
            // row must be written after this handler to store that ID. For Updated, only the
            // archive is written, and any other state leaves it alone.
            switch (Archive.StateRecord)
            {
                case eState.Added:
                    Archive.Add();
                    ArchiveId = Archive.ID;
                    break;

                case eState.Updated:
                    Archive.Update();
                    break;

                default:
                    return;
            }
        }

        void ContractBankLicense_OnAfterSelect(object sender, TableAdapterEventArgs e)
        {
            // Replaces any cached archive after each select, through the setter. The cache and the
            // file properties then match the ArchiveId just read rather than an earlier row's.
            Archive = DbMeldeVel.GetByKey<Archive>(ArchiveId);
        }

        void ContractBankLicense_OnBeforeRemove(object sender, TableAdapterEventArgs e)
        {
            if (LogCollection == null)
                LogCollection = new System.Collections.Generic.List<Obberel.DI.Log>();

            // Goes through the lazy getter, which may first load the archive by ArchiveId, or
            // create a new Archive when ArchiveId is 0, before Remove is called on it.
            Archive.Remove();
        }
    }
}
