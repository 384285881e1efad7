/*
 * Lays out segment "I" of a Banrisul CNAB 240 detail line as 240 fixed positions for FileHelpers,
 * which reads and writes the fields in declaration order. It carries an INSS-style payment: an
 * identifier, a competence month, a due date, six 15-position amount fields, collection-point
 * data, a taxpayer name and, at the end, return occurrences. The amounts are plain strings, so the
 * caller must supply digits already formatted; FileHelpers only pads them with leading zeros. Bank
 * code, record type and segment letter have defaults.
 */
using FileHelpers;
using MeldeVel.Infra.Arquivos.Conversores;
using MeldeVel.Infra.Tipos;
using System;

namespace MeldeVel.Infra.Arquivos.Pagamento.Banrisul.CNAB240.Registros.Lote1
{
    [FixedLengthRecord]
    public class BanriSulPag240PixSegmentoI
    {
        [FieldFixedLength(3)]
        [CampoObrigatorio]
        public string CodigoDoBanco = "041";

        [FieldFixedLength(4)]
        [CampoObrigatorio]
        [FieldAlign(AlignMode.Right, '0')]
        public string LoteDeServico;

        [FieldFixedLength(1)]
        [CampoObrigatorio]
        public string TipoDeRegistro = "3";

        /// <summary>
        /// An int padded to five digits, so record 7 in the lot is written as "00007".
        /// </summary>
        [FieldFixedLength(5)]
        [CampoObrigatorio]
        [FieldAlign(AlignMode.Right, '0')]
        public int NumeroSequencialDoRegistroSequencialNoLote;
        [FieldFixedLength(1)]
        [CampoObrigatorio]
        public string Segmento = "I";

        [FieldFixedLength(1)]
        [CampoObrigatorio]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoDeMovimento;

        [FieldFixedLength(2)]
        [CampoObrigatorio]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoDeInstrucaoParaAlteracao;

        [FieldFixedLength(4)]
        [CampoObrigatorio]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoDePagamentoInss;

        [FieldFixedLength(14)]
        [CampoObrigatorio]
        [FieldAlign(AlignMode.Right, '0')]
        public string IdentificadorPagamento;

        /// <summary>
        /// Six positions: the two-digit month followed by the four-digit year, with no day; month 3
        /// starts with "03".
        /// </summary>
        [FieldFixedLength(6)]
        [FieldConverter(ConverterKind.Date, "MMyyyy")]
        public DateTime CompetenciaDePagamento;

        /// <summary>
        /// Eight positions in day, month, four-digit year order, with no separators.
        /// </summary>
        [FieldFixedLength(8)]
        [FieldConverter(ConverterKind.Date, "ddMMyyyy")]
        public DateTime DataVencimento;

        /// <summary>
        /// This field and the next five take 15 positions each, 90 in all. Each is a preformatted
        /// digit string, and any shortfall is filled with zeros on the left.
        /// </summary>
        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Right, '0')]
        public string ValorInss;

        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Valor7;

        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Valor8;

        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Right, '0')]
        public string OutrasEntidades;

        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Right, '0')]
        public string MultaEJuros;

        [FieldFixedLength(15)]
        [CampoObrigatorio]
        [FieldAlign(AlignMode.Right, '0')]
        public string TotalArrecadado;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, ' ')]
        public string Branco;

        [FieldFixedLength(4)]
        [FieldAlign(AlignMode.Right, '0')]
        public string AgenciaCobradora;

        [FieldFixedLength(4)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroDaMaquina;

        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NduSistemaBanrisul;

        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroAutenticacao;

        /// <summary>
        /// With no FieldAlign, FileHelpers uses its default: left-aligned and padded with spaces.
        /// </summary>
        [FieldFixedLength(30)]
        public string NomeDoContribuinte;

        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string UsuSistemaBanrisul;

        /// <summary>
        /// The three reserved fields, 17, 16 and 5 positions long, have no alignment attribute and
        /// are written with the default left alignment and space fill.
        /// </summary>
        [FieldFixedLength(17)]
        public string Reservado;

        [FieldFixedLength(16)]
        public string ReservadoParaOFuturo;

        [FieldFixedLength(5)]
        public string ReservadoParaSequenciaDoContasAPagar;

        /// <summary>
        /// The last 10 positions: 230 characters come before this field, which brings the line to
        /// 240.
        /// </summary>
        [FieldFixedLength(10)]
        [FieldAlign(AlignMode.Right, ' ')]
        public string OcorrenciasDeRetorno;
    }
}
