/*
 * Describes, for the FileHelpers engine, the segment A detail line of a CNAB 240 payment batch,
 * 240 characters long. Each public field, in declaration order, takes the next run of characters
 * given by its FieldFixedLength, and the widths add up to exactly 240. Defaults fill the bank code
 * "756", record type "3" and segment "A", while LoteDeServico and NumeroSequencialDoRegistroNoLote
 * place the line within its batch. Numeric and code fields are right-aligned with zeros, text
 * fields are left-aligned with spaces, DataDePagamento uses the ddMMyyyy format, and both money
 * fields go through TwoDecimalsConverter.
 */
using System;
using FileHelpers;

namespace MeldeVel.Infra.Arquivos.Pagamento.Tornevio.CNAB240.Registros.Lote1
{
    /// <summary>
    /// ExactLength makes FileHelpers reject any read line whose length is not 240. Inserting,
    /// removing or resizing a field therefore shifts every later position. For example, widening
    /// NomeDoFavorecido from 30 to 31 would move NumeroDoDocumentoNaEmpresa to start at 75 and
    /// DataDePagamento to 95, and the line would become 241 characters. Padding works like this:
    /// LoteDeServico 1 is written as "0001", NumeroSequencialDoRegistroNoLote 12 as "00012", and a
    /// 25-character NomeDoFavorecido gets 5 trailing spaces. DataRealDoPagamento is a plain string,
    /// so unlike DataDePagamento it gets no date conversion, only zero padding to 8 characters.
    /// </summary>
    [FixedLengthRecord(FixedMode.ExactLength)]
    public class Tornevio240SegmentoA
    {
        #region Posição 01 até 17

        /*Posição: 001 até 003 – “756”*/
        [FieldFixedLength(3)]
        [CampoObrigatorio]
        public string CodigoDoBanco = "756";

        /*Posição 004 a 007
        Número do lote de serviço
        */

        [FieldFixedLength(4)]
        [FieldAlign(AlignMode.Right, '0')]
        public int LoteDeServico;

        /*Posição 008 - Tipo de registro = “3”*/
        [FieldFixedLength(1)]
        [CampoObrigatorio]
        public string TipoDeRegistro = "3";

        /*Posição: 009 até 013*/
        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Right, '0')]
        public int NumeroSequencialDoRegistroNoLote;

        /*Posição 014 - Código do segmento do registro detalhe = “A”*/
        [FieldFixedLength(1)]
        public string Segmento = "A";

        /*Posição: 015 até 015*/
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public int TipoDeMovimento;

        /*Posição: 016  até 017*/
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoDeInstrucaoParaMovimento;

        #endregion Posição 01 até 17

        /*Posição: 018 até 020*/
        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public int CodigoCamaraCompensacao;

        /*Posição: 021 até 023*/
        [FieldFixedLength(3)]
        [CampoObrigatorio]
        [FieldAlign(AlignMode.Right, '0')]
        public string BancoFavorecido;

        /*Posição: 024 até 028*/
        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Right, '0')]
        public string AgenciaDoFavorecido;

        /*Posição: 029 até 029*/
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string DigitoVerificadorDaAgenciaDoFavorecido;

        /*Posição: 030 até 041*/
        [FieldFixedLength(12)]
        [FieldAlign(AlignMode.Right, '0')]
        public string ContaCorrenteDoFavorecido;

        /*Posição: 042  até 042*/
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string DigitoVerificadorDaContaDoFavorecido;

        /*Posição 043 - Dígito Verificador da ag./conta = “Espaços em branco”*/
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NumeroVerificadorDaAgenciaConta;

        /*Posição: 044 até 073*/
        [FieldFixedLength(30)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NomeDoFavorecido;

        /*Posição: 074 até 093*/
        [FieldFixedLength(20)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NumeroDoDocumentoNaEmpresa;

        /*Posição: 094 até 101*/
        [FieldFixedLength(8)]
        [FieldConverter(ConverterKind.Date, "ddMMyyyy")]
        public DateTime DataDePagamento;

        /*Posição: 102 até 104*/

        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string TipoMoeda = "GALTAVEX";

        /*Posição: 105 até 119*/
        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Right, '0')]
        public string QuantidadeDeMoeda;

        /*Posição: 120 até 134*/
        [FieldFixedLength(15)]
        [FieldConverter(typeof(Conversores.TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal ValorDoPagamento;

        /*Posição: 135 até 154*/
        [FieldFixedLength(20)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NumeroDoDocumentoNoBanco;

        /*Posição: 155 até 162*/
        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Right, '0')]
        public string DataRealDoPagamento;

        /*Posição: 163 até 177*/
        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(Conversores.TwoDecimalsConverter))]
        public decimal ValorRealDoPagamento;

        /*Posição: 178 até 217*/

        [FieldFixedLength(40)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Informacao2;

        /*Posição: 218 até 219 - Se for DOC necessariamente tem que ter a informação*/
        [FieldFixedLength(2)]
        [CampoObrigatorio]
        [FieldAlign(AlignMode.Right, '0')]
        public string FinalidadeDoc;

        /*Posição: 220 até 224*/
        [FieldFixedLength(5)]
        [CampoObrigatorio]
        [FieldAlign(AlignMode.Right, '0')]
        public string FinalidadeTed;

        /*Posição: 225 até 226*/
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string FinalidadeComplementar;

        /*Posição: 227 a 229*/
        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string UsoFebraban;

        /*Posição: 230 até 230*/
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string EmissaoDeAvisoAoFavorecido;

        /*Posição: 231 até 240*/
        [FieldFixedLength(10)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string OcorrenciasParaRetorno;
    }
}
