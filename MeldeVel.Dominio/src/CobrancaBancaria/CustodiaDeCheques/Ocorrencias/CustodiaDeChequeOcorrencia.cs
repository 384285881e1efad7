/*
 * Maps rows of the IV_IB_CustodiaDeChequeOcorrencia table through LinqToDB attributes, pairing an
 * occurrence text, user and process date with a cheque number, status, custody and remittance id.
 */
namespace MeldeVel.Dominio.CobrancaBancaria.CustodiaDeCheques.Ocorrencias
{
    using System;
    using LinqToDB.Mapping;

    [Table(Name = "IV_IB_CustodiaDeChequeOcorrencia")]
    public class CustodiaDeChequeOcorrencia
    {
        /// <summary>
        /// Codigo is the identity primary key, so the database assigns it when a row is inserted.
        /// </summary>
        [Column(Name = "Codigo", IsPrimaryKey = true, IsIdentity = true)]
        public int Codigo { get; set; }
        [Column]
        public string Ocorrencia { get; set; }
        [Column]
        public string UsuarioProcesso { get; set; }
        [Column]
        public DateTime DataProcesso { get; set; }
        [Column]
        public int NumeroCheque { get; set; }
        [Column]
        public int StatusId { get; set; }
        [Column]
        public int CustodiaDeChequeId { get; set; }
        [Column]
        public int RemessaId { get; set; }
    }
}
