/*
 * Maps a cheque custody remittance and its child rows to tables through LinqToDB attributes. The
 * header row holds the contract, status, sequence number and delivery branch. Rows in the file and
 * cheque tables point back to it through RemessaId. LinqToDB does not read or write NotColumn
 * properties as columns, so whatever code loads these objects must fill the Arquivos and Cheques
 * lists and the cheque's bank, partner and value details.
 */
using System;
using System.Collections.Generic;
using MeldeVel.Dominio.CobrancaBancaria.Arquivos;
using MeldeVel.Dominio.Comum.Enumeradores;
using LinqToDB.Mapping;

namespace MeldeVel.Dominio.CobrancaBancaria.CustodiaDeCheques.Remessas
{
    [Table(Name = "IV_IB_CustodiaDeChequeRemessa")]
    public class CustodiaDeChequeRemessa
    {
        public CustodiaDeChequeRemessa()
        {
            Arquivos = new List<CustodiaDeChequeRemessaArquivo>();
        }

        /// <summary>
        /// Identity primary key: the database generates it on insert, so it stays zero on a new
        /// instance until saved.
        /// </summary>
        [Column("Codigo", IsPrimaryKey = true, IsIdentity = true)]
        public int Codigo { get; set; }
        [Column] public string Descricao { get; set; }
        [Column] public DateTime Data { get; set; }
        [Column] public int ContratoId { get; set; }
        [Column] public int Status { get; set; }
        /// <summary>
        /// Typed view over Status: reading casts the stored int and writing stores the int back, so
        /// only Status reaches the table. The cast does not check the value, so an int with no
        /// named member comes through as an unnamed enum value.
        /// </summary>
        [NotColumn] public CustodiaDeChequeRemessaStatusEnum StatusEnum { get => (CustodiaDeChequeRemessaStatusEnum)Status; set { Status = (int)value; } }
        [Column] public string Usuario { get; set; }
        [Column] public int SequenciaRemessa { get; set; }
        [Column] public string AgenciaEntrega { get; set; }

        [NotColumn]
        public List<CustodiaDeChequeRemessaArquivo> Arquivos { get; set; }
        /// <summary>
        /// Unlike Arquivos, the constructor does not create this list, so it stays null until
        /// assigned.
        /// </summary>
        [NotColumn]
        public List<CustodiaDeChequeRemessaCheque> Cheques { get; set; }
    }

    [Table(Name = "IV_IB_CustodiaDeChequeRemessaArquivo")]
    public class CustodiaDeChequeRemessaArquivo
    {
        public CustodiaDeChequeRemessaArquivo()
        {
            // Starts with an empty ArquivoCobranca so the reference is not null before the related
            // file is loaded.
            ArquivoCobranca = new CobrancaBancaria.Arquivos.ArquivoCobranca();
        }

        [Column("Codigo", IsPrimaryKey = true, IsIdentity = true)]
        public int Codigo { get; set; }
        [Column] public int RemessaId { get; set; }
        [Column] public int ArquivoId { get; set; }

        [NotColumn] public ArquivoCobranca ArquivoCobranca { get; set; }
    }

    [Table(Name = "IV_IB_CustodiaDeChequeRemessaCheque")]
    public class CustodiaDeChequeRemessaCheque
    {
        [Column("Codigo", IsPrimaryKey = true, IsIdentity = true)]
        public int Codigo { get; set; }
        [Column] public int RemessaId { get; set; }
        [Column] public int CodigoCustodiaCheque { get; set; }

        [NotColumn] public int CodigoCheque { get; set; }
        [NotColumn] public int NumeroCheque { get; set; }
        [NotColumn] public string PaisBanco { get; set; }
        [NotColumn] public string NumeroBanco { get; set; }
        [NotColumn] public string Agencia { get; set; }
        [NotColumn] public string Conta { get; set; }
        [NotColumn] public string ContaContabil { get; set; }
        [NotColumn] public int RemessaStatus { get; set; }
        [NotColumn] public int StatusChequeId { get; set; }
        [NotColumn] public DateTime DataCheque { get; set; }
        [NotColumn] public string CodigoParceiro { get; set; }
        [NotColumn] public string NomeParceiro { get; set; }
        [NotColumn] public DateTime? DataRecibo { get; set; }
        [NotColumn] public int CotasAReceberId { get; set; }
        [NotColumn] public decimal ValorCheque { get; set; }
        [NotColumn] public bool EhPreDatado { get; set; }
        [NotColumn] public int FilialId { get; set; }
        [NotColumn] public string LogCheque { get; set; }

        /// <summary>
        /// True when the agency or account is null, empty or only whitespace, or when the barcode
        /// is null or empty. The barcode is not trimmed, so a barcode of spaces counts as present,
        /// while an agency of "  " trims to "" and counts as missing.
        /// </summary>
        public bool ChequeSemAgenciaOuConta => string.IsNullOrEmpty(Agencia?.Trim()) || string.IsNullOrEmpty(Conta?.Trim()) || string.IsNullOrEmpty(CodigoDeBarraCheque);
        [NotColumn] public string CodigoDeBarraCheque { get; set; }
        [NotColumn] public string ContaContrato { get; set; }
        [NotColumn] public string AgenciaContrato { get; set; }
    }

    public class CustodiaDeChequeRemessaStatus : BaseParaEnumerador<CustodiaDeChequeRemessaStatusEnum>
    {
    }
}
