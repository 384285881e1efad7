/*
 * Maps one file layout of an agreement, tied to it by ConvenioCodigo, with its remittance
 * numbering, file name and output directory. TipoPeriodoEnum is an unchecked cast view over the
 * TipoPeriodo column.
 */
using MeldeVel.Infra.Arquivos.AdministracoesDeCredito.Enums;
using MeldeVel.Dominio.AdministracoesDeCredito.Enums;
using MeldeVel.Infra.Tipos.Extensoes;
using LinqToDB.Mapping;

namespace MeldeVel.Dominio.AdministracoesDeCredito.ConveniosAdminCredito
{
    [Table(Name = "IV_IB_ConvenioAdministracaoDeCreditoLayout")]
    public class ConvenioAdminCreditoLayout
    {
        /// <summary>
        /// A value of 0 marks a layout that is not yet stored. On update, the service inserts only
        /// these layouts.
        /// </summary>
        [Column(Name = "Codigo", IsPrimaryKey = true, IsIdentity = true)]
        public int Codigo { get; set; }
        [Column]
        public int ConvenioCodigo { get; set; }
        [Column]
        public bool Ativo { get; set; }
        [Column]
        public string Layout { get; set; }
        [Column]
        public string Descricao { get; set; }
        [Column]
        public int TipoMovimento { get; set; }
        [Column]
        public int TipoPeriodo { get; set; }
        [NotColumn]
        public TipoPeriodoAdminEnum TipoPeriodoEnum
        {
            // Any integer in TipoPeriodo converts, even one that has no named enum member.
            get { return (TipoPeriodoAdminEnum)TipoPeriodo; }
            set { TipoPeriodo = (int)value; }
        }
        [Column]
        public int SequenciaRemessa { get; set; }
        [Column]
        public string NomeDoArquivoDeRemessa { get; set; }
        /// <summary>
        /// This value is not mapped, so it is lost on every save and reload.
        /// </summary>
        [NotColumn]
        public string NomeDoProximoArquivoDeRemessa { get; set; }
        [Column]
        public string DiretorioParaRemessa { get; set; }
        [Column]
        public bool GerarRegistroComplementar { get; set; }
        [Column]
        public int SequenciaArquivo { get; set; }
    }
}
