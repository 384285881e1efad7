/*
 * Maps the 400-character trailer line of the return file, record type "9", with FileHelpers:
 * widths 1+1+2+3+10+8+14+8+347+6 sum to 400.
 */
using FileHelpers;


namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoDoNordeste.Cnb400.Registros.Retorno
{
    [FixedLengthRecord]
    public class BancoDoNordesteCob400TrailerRetorno
    {
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoDeRegistro = "9";

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoArquivo;

        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoServico;

        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Banco;

        [FieldFixedLength(10)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos;
        
        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Right, '0')]
        public string QuantidadeTituloSimples;

        /// <summary>
        /// The total value stays a raw 14-digit string, with no decimal conversion.
        /// </summary>
        [FieldFixedLength(14)]
        [FieldAlign(AlignMode.Right, '0')]
        public string ValorTotalSimples;
        
        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroLancamento;
        
        
        /// <summary>
        /// The 347 filler characters bring the line to 394, leaving 6 for the sequence.
        /// </summary>
        [FieldFixedLength(347)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos2;

        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string SequencialArquivo;

    }
}
