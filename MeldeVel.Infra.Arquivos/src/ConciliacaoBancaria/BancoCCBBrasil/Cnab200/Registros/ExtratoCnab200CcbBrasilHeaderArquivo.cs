/*
 * Maps the 200-character header line of the CCB Brasil CNAB 200 statement onto string fields for
 * FileHelpers, in declaration order. Offsets follow from the widths. TipoDeServico sits at 9–10
 * and CodigoDoBanco2 at 191–193, the positions the reader's header check tests. DataGravacao
 * (94–99) becomes the file date and CodigoDoBanco (76–78) the bank.
 */
using FileHelpers;

namespace MeldeVel.Infra.Arquivos.ConciliacaoBancaria.BancoCCBBrasil.Cnab200.Registros
{
    [FixedLengthRecord]
    public class ExtratoCnab200CcbBrasilHeaderArquivo
    {
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoRegistro;

        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos1;

        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoDeServico;

        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string DescricaoServico;

        [FieldFixedLength(20)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string CpfCnpj;

        [FieldFixedLength(30)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos2;

        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoDoBanco;

        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NomeDoBanco;

        /// <summary>
        /// Six digits that the reader converts with the ddMMyy pattern.
        /// </summary>
        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string DataGravacao;

        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Right, '0')]
        public string DensidadeGravacao;

        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string UnidadeMedida;

        [FieldFixedLength(81)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos3;

        /// <summary>
        /// Offsets 189–193, the same columns that hold service type and bank in the other record
        /// types.
        /// </summary>
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoDeServico2;

        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoDoBanco2;

        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string SequencialDoRegistro;
    }
}
