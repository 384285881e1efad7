/*
 * Describes the 400-column trailer of a return file, which carries a count and a total for each
 * collection category. Every count and total is a string with no converter, so the caller must
 * parse the digits and place any decimal point itself. Only Operacao and TipoDeServico are
 * converted, both to int.
 */
using FileHelpers;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoBradesco.Cnab400HSBC.Registros.Retorno {

    [FixedLengthRecord]
    public class BancoBradescoCob400TrailerRetornoHsbc {

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoDeRegistro = "9";

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public int Operacao;

        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public int TipoDeServico;

        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Banco;

        [FieldFixedLength(10)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos1;

        /// <summary>
        /// Columns 18–25. Each category pairs an 8-column count with a 14-column total; here the
        /// total is ValorTituloCobrancaSimples at 26–39.
        /// </summary>
        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Right, '0')]
        public string QuantidadeTituloCobrancaSimples;

        [FieldFixedLength(14)]
        [FieldAlign(AlignMode.Right, '0')]
        public string ValorTituloCobrancaSimples;

        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string AvisoBancario;

        [FieldFixedLength(10)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos3;

        /// <summary>
        /// Columns 58–65, with the matching total at 66–79.
        /// </summary>
        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Right, '0')]
        public string QuantidadeTituloVinculada;

        [FieldFixedLength(14)]
        [FieldAlign(AlignMode.Right, '0')]
        public string ValorTituloVinculada;

        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string AvisoBancario3;

        /// <summary>
        /// A 90-column filler spanning columns 88–177.
        /// </summary>
        [FieldFixedLength(90)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos4;

        /// <summary>
        /// Columns 178–185, with the matching total at 186–199.
        /// </summary>
        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Right, '0')]
        public string QuantidadeTitulosCobrancaDireta;

        [FieldFixedLength(14)]
        [FieldAlign(AlignMode.Right, '0')]
        public string ValorTitulosCobrancaDireta;

        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Right, ' ')]
        public string ReferenciaAvisoBancario;

        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Left, '0')]
        public string SequencialArquivo;

        /// <summary>
        /// Columns 213–220, with the total ValorTitulos at 221–234.
        /// </summary>
        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Right, '0')]
        public string QuantidadeTitulo;

        [FieldFixedLength(14)]
        [FieldAlign(AlignMode.Right, '0')]
        public string ValorTitulos;

        /// <summary>
        /// A 160-column filler spanning columns 235–394.
        /// </summary>
        [FieldFixedLength(160)]
        [FieldAlign(AlignMode.Right, ' ')]
        public string Brancos5;

        /// <summary>
        /// Columns 395–400, the six-digit record sequence.
        /// </summary>
        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string SequencialRegistro;
    }
}
