/*
 * Maps one partner record listed in a remittance, stored as plain strings plus an integer status.
 */
using LinqToDB.Mapping;

namespace MeldeVel.Dominio.AdministracoesDeCredito.Remessas.DadosCadastrais
{
    [Table(Name = "IV_IB_RemessaDadosParceirosLinha")]
    public class RemessaDadosParceirosLinha
    {
        [Column("Codigo"), PrimaryKey, Identity()]
        public int Codigo { get; set; }
        [Column]
        public int RemessaId { get; set; }
        [Column]
        public string ParceiroCodigo { get; set; }
        [Column]
        public string ParceiroNome { get; set; }
        [Column]
        public string NomeFantasia { get; set; }
        /// <summary>
        /// It is held as text, so no digit or format check happens here.
        /// </summary>
        [Column]
        public string CpfCnpj { get; set; }
        [Column]
        public string EstadoUf { get; set; }
        /// <summary>
        /// This is a raw int with no enum view, unlike the header's Status.
        /// </summary>
        [Column]
        public int AdminCreditoStatus { get; set; }

        public RemessaDadosParceirosLinha()
        {
        }
    }
}
