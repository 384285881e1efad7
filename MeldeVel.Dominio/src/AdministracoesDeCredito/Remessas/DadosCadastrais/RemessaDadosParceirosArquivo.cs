/*
 * Maps a row tying a remittance to a stored file by two integer ids; the Arquivo object itself is
 * not a column.
 */
using MeldeVel.Dominio.Arquivos;
using MeldeVel.Dominio.CobrancaBancaria.RemessasDeCobranca;
using LinqToDB.Mapping;

namespace MeldeVel.Dominio.AdministracoesDeCredito.Remessas.DadosCadastrais
{
    [Table(Name = "IV_IB_RemessaDadosParceirosArquivo")]
    public class RemessaDadosParceirosArquivo
    {
        /// <summary>
        /// A blank Arquivo keeps ArquivoAdminCredito non-null; nothing links it to ArquivoId.
        /// </summary>
        public RemessaDadosParceirosArquivo()
        {
            ArquivoAdminCredito = new Arquivo();
        }

        [Column("Codigo"), PrimaryKey, Identity()]
        public int Codigo { get; set; }
        [Column]
        public int RemessaId { get; set; }
        [Column]
        public int ArquivoId { get; set; }

        [NotColumn]
        public Arquivo ArquivoAdminCredito { get; set; }
    }
}
