/*
 * Lays out the 240-character batch trailer (record type 5) of the CNAB 240 cheque file for
 * FileHelpers; it closes a batch with its record count and totals. Fields map in declaration
 * order, and their widths sum to 240.
 */
namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoDoBrasil.Cheque.Cnab240.Regsitros
{
    using FileHelpers;
    using MeldeVel.Infra.Arquivos.Conversores;

    /// <summary>
    /// ValorTotalCheques is the only decimal and passes through TwoDecimalsConverter.
    /// ValorTotalJuros, ValorTotalIof, ValorTotalEncargos and ValorProcessados are strings, so the
    /// caller must supply them already formatted, and they are only padded on the left with '0' to
    /// 18 columns. TipoDeRegistro starts as "5" and pads with '9', which has no effect while it
    /// holds one character. The counts are strings the caller computes from the batch.
    /// </summary>
    [FixedLengthRecord]
    public class BancoDoBrasilCobCheque240TrailerLote
    {
        //001-003 Código do Banco na Compensação
        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Banco;

        //004-007 Lote de Serviço
        [FieldFixedLength(4)]
        [FieldAlign(AlignMode.Right, '0')]
        public string LoteDeServico;

        //008-008 Tipo de Registro “5”
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '9')]
        public string TipoDeRegistro = "5";

        //009-017 Brancos
        [FieldFixedLength(9)]
        [FieldAlign(AlignMode.Right, ' ')]
        public string Brancos;

        //018-023 Quantidade de Registros do Lote
        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string QuantidadeRegistroLote;

        //024-041 Valor Total dos Cheques
        [FieldFixedLength(18)]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal ValorTotalCheques;

        //042-047 Quantidade Total de Cheques
        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string QuantidadeCheques;

        //048-099 Brancos
        [FieldFixedLength(52)]
        [FieldAlign(AlignMode.Right, ' ')]
        public string Brancos2;

        //100-117 Valor Total dos Juros
        [FieldFixedLength(18)]
        [FieldAlign(AlignMode.Right, '0')]
        public string ValorTotalJuros;

        //118-135 Valor Total do IOF
        [FieldFixedLength(18)]
        [FieldAlign(AlignMode.Right, '0')]
        public string ValorTotalIof;

        //136-153 Valor Total dos Encargos
        [FieldFixedLength(18)]
        [FieldAlign(AlignMode.Right, '0')]
        public string ValorTotalEncargos;

        //154-159 Quantidade de Cheques Processados
        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string QuantidadeChequesProcessados;

        //160-177 Valor dos Cheques Processados
        [FieldFixedLength(18)]
        [FieldAlign(AlignMode.Right, '0')]
        public string ValorProcessados;

        //178-240 Brancos
        [FieldFixedLength(63)]
        [FieldAlign(AlignMode.Right, ' ')]
        public string Brancos3;
    }

}
