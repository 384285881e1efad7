/*
 * Lays out the 240-character segment "B" line with the same FileHelpers conventions as segment A:
 * declaration order is column order, and the offset comments run from 0 to 239 with widths summing
 * to 240. The line carries a registration type and number, the Favorecido address columns, a
 * ddMMyyyy due date, and five 15-wide money amounts.
 */
using System;
using FileHelpers;
using MeldeVel.Infra.Arquivos.Conversores;

namespace MeldeVel.Infra.Arquivos.Pagamento.Banrisul.CNAB240.Registros.Lote1
{
    /// <summary>
    /// The address text fields, such as LogradouroDoFavorecido, CidadeDoFavorecido and
    /// CepDoFavorecido, have no FieldAlign, so FileHelpers left-aligns them and pads them with
    /// spaces. NumeroDoLocalDoFavorecido, NumeroInscricaoDaEmpresa and CodigoBancoDestinatario are
    /// zero-filled on the left instead; for example, NumeroDoLocalDoFavorecido "25" becomes
    /// "00025". TipoDeInscricaoDaEmpresa is an int in a single column, so it has room for one digit
    /// only.
    /// </summary>
    [FixedLengthRecord()]
    public class BanriSulPag240PixSegmentoB
    {
        /// <summary>
        /// Sequencia is FieldHidden, so it sits outside the layout and CodigoDoBanco stays at
        /// offset 0. The five money fields, ValorDoDocumento through ValorDaMulta, are contiguous
        /// 15-wide blocks from offset 135 to 209. Each one passes through TwoDecimalsConverter and
        /// is then zero-filled on the left.
        /// </summary>
        [FieldHidden()]
        public int Sequencia;
        //000-002
        [FieldFixedLength(3), CampoObrigatorio]
        public string CodigoDoBanco = "041";

        //003-006
        [FieldFixedLength(4), FieldAlign(AlignMode.Right, '0'), CampoObrigatorio]
        public int LoteDeServico;

        //007-007
        [FieldFixedLength(1), CampoObrigatorio]
        public string TipoDeRegistro = "3";

        //008-012
        [FieldFixedLength(5), FieldAlign(AlignMode.Right, '0'), CampoObrigatorio]
        public int NumeroSequencialDoRegistroSequencialNoLote;

        //013-013
        [FieldFixedLength(1), CampoObrigatorio]
        public string Segmento = "B";

        //014-016
        [FieldFixedLength(3), FieldAlign(AlignMode.Right, ' ')]
        public string Brancos;

        //017-017
        [FieldFixedLength(1), CampoObrigatorio]
        public int TipoDeInscricaoDaEmpresa;

        //018-031
        [FieldFixedLength(14), FieldAlign(AlignMode.Right, '0'), CampoObrigatorio]
        public string NumeroInscricaoDaEmpresa;

        //032-061
        [FieldFixedLength(30)]
        public string LogradouroDoFavorecido;

        //062-066
        [FieldFixedLength(5), FieldAlign(AlignMode.Right, '0')]
        public string NumeroDoLocalDoFavorecido;

        //067-081
        [FieldFixedLength(15)]
        public string ComplementoDoLocalDoFavorecido;

        //082-096
        [FieldFixedLength(15)]
        public string BairroDoFavorecido;

        //097-116
        [FieldFixedLength(20)]
        public string CidadeDoFavorecido;

        //117-124
        [FieldFixedLength(8)]
        public string CepDoFavorecido;

        //125-126
        [FieldFixedLength(2)]
        public string EstadoDoFavorecido;

        //127-134
        [FieldFixedLength(8), FieldConverter(ConverterKind.Date, "ddMMyyyy")]
        public DateTime DataDoVencimento;

        //135-149
        [FieldFixedLength(15), FieldConverter(typeof(TwoDecimalsConverter)), FieldAlign(AlignMode.Right, '0')]
        public decimal ValorDoDocumento;

        //150-164
        [FieldFixedLength(15), FieldConverter(typeof(TwoDecimalsConverter)), FieldAlign(AlignMode.Right, '0')]
        public decimal ValorDoAbatimento;

        //165-179
        [FieldFixedLength(15), FieldConverter(typeof(TwoDecimalsConverter)), FieldAlign(AlignMode.Right, '0')]
        public decimal ValorDoDesconto;

        //180-194
        [FieldFixedLength(15), FieldConverter(typeof(TwoDecimalsConverter)), FieldAlign(AlignMode.Right, '0')]
        public decimal ValorDaMora;

        //195-209
        [FieldFixedLength(15), FieldConverter(typeof(TwoDecimalsConverter)), FieldAlign(AlignMode.Right, '0')]
        public decimal ValorDaMulta;

        //210-224
        [FieldFixedLength(15)]
        public string DocumentoDoFavorecido;

        //225-225
        [FieldFixedLength(1), CampoObrigatorio]
        public string AvisoAoFavorecido;

        //226-231
        [FieldFixedLength(6), FieldAlign(AlignMode.Right, ' ')]
        public string Brancos1;

        //232-239
        [FieldFixedLength(8), FieldAlign(AlignMode.Right, '0')]
        public string CodigoBancoDestinatario;
    }
}
