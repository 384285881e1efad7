using FileHelpers;
using MeldeVel.Infra.Arquivos.Conversores;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoCaixa.Cnab150.Registros
{
    /// <summary>
    /// Trailer record "Z". Widths 6+17+119+6+1+1 total 150. The amount field is 17 wide here,
    /// unlike the 15-wide amounts in the detail records.
    /// </summary>
    [FixedLengthRecord]
    public class BancoCaixaCob150SegmentoZTrailer
    {
        /// <summary>
        ///     Numérico, tamanho (6) Total de registros do arquivo
        /// </summary>
        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TotalRegistro;

        /// <summary>
        ///     Numérico, tamanho (17) - formato 15 positivas e 2 decimais Total de arquivo.
        /// </summary>
        [FieldFixedLength(17)]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal ValorTotalRegistroArquivo;

        /// <summary>
        ///     Alfanumérico, tamanho (119) - Fixo: brancos
        /// </summary>
        [FieldFixedLength(119)]
        [FieldAlign(AlignMode.Left)]
        public string Brancos;

        /// <summary>
        ///     Numérico, tamanho (6) Fixo: número seqüencial
        /// </summary>
        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroSequencialRegistro;

        /// <summary>
        ///     Alfanumérico, tamanho (1) - Fixo: brancos
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, ' ')]
        public string Brancos2;

        /// <summary>
        ///     Código do tipo do registro que apresenta o código "Z"
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left)]
        public string CodigoRegistro = "Z";
    }
}
