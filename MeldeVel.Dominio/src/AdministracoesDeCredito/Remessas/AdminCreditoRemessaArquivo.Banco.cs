/*
 * Maps a link row that pairs a RemessaId with an ArquivoId. The unmapped Arquivo object starts as
 * an empty instance, so it is never null on a new object.
 */
using MeldeVel.Dominio.Arquivos;
using LinqToDB.Mapping;

namespace MeldeVel.Dominio.AdministracoesDeCredito.Remessas
{
    [Table(Name = "IV_IB_AdministracaoDeCreditoRemessaArquivo")]
    public class AdminCreditoRemessaArquivo
    {
        public AdminCreditoRemessaArquivo()
        {
            ArquivoAdminCredito = new Arquivo();
        }

        [Column("Codigo", IsPrimaryKey = true, IsIdentity = true)]
        public int Codigo { get; set; }

        [Column()]
        public int RemessaId { get; set; }

        [Column()]
        public int ArquivoId { get; set; }

        [NotColumn()]
        public Arquivo ArquivoAdminCredito { get; set; }
    }

}
