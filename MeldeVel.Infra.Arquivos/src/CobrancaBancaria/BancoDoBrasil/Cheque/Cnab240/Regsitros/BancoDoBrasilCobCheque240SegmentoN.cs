/*
 * Lays out the 240-character Segment N detail (record type 3, segment "N") of the CNAB 240 cheque
 * file for FileHelpers. It identifies one cheque by its full 34-character CMC7 line in columns
 * 18-51. Fields map in declaration order to consecutive columns, and the widths sum to 240,
 * matching the positions in the comments. Columns 52-240 use the same layout as Segment O, so the
 * two detail segments differ only in how they identify the cheque.
 */
namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoDoBrasil.Cheque.Cnab240.Regsitros
{
    using FileHelpers;
    using MeldeVel.Infra.Arquivos.Conversores;

    /// <summary>
    /// TipoDeRegistro and Segmento are set to "3" and "N" on every new instance; Segmento has no
    /// FieldAlign, and its one character fills its column exactly. The four amounts, ValorCheque,
    /// ValorJuros, ValorIof and ValorEncargos, are decimals that go through TwoDecimalsConverter
    /// and are right aligned with '0' in 15 columns. DataCompe is a string the caller formats. Cmc7
    /// and InscricaoEmitente are left aligned with spaces rather than zero padded, so a shorter
    /// inscription number keeps its digits at the left of its column.
    /// </summary>
    [FixedLengthRecord]
    public class BancoDoBrasilCobCheque240SegmentoN
    {
        //001-003 Código do Banco na Compensação
        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Banco;

        //004-007 Lote de Serviço
        [FieldFixedLength(4)]
        [FieldAlign(AlignMode.Right, '0')]
        public string LoteDeServico;

        //008-008 Tipo de Registro “3”
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoDeRegistro = "3";

        //009-013 Número Sequencial do Registro no Lote
        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Right, '0')]
        public string SequencialRegistroLote;

        //014-014 Código de Segmento do Registro Detalhe “N”
        [FieldFixedLength(1)]
        public string Segmento = "N";

        //015-015 Tipo de Movimento
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoMovimento;

        //016-017 Ação Desejada
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string AcaoRemessa;


        //018-051 Linha de CMC7
        [FieldFixedLength(34)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Cmc7;

        //052-065 Inscrição do Emitente
        [FieldFixedLength(14)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string InscricaoEmitente;

        //066-080 Valor do Cheque
        [FieldFixedLength(15)]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal ValorCheque;

        //081-088 Data da Compensação
        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Right, '0')]
        public string DataCompe;

        //089-098 Número do Documento
        [FieldFixedLength(10)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NumeroDocumento;

        //099-108 Brancos
        [FieldFixedLength(10)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos;

        //109-111 Código COMPE
        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoCompe;

        //112-114 Banco do Remetente
        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string BancoRemetente;

        //115-119 Agência Remetente
        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Right, '0')]
        public string AgenciaRemetente;

        //120-124 Agência Depositante
        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Right, '0')]
        public string AgenciaDepositante;

        //125-136 Número da Conta Corrente de Depósito
        [FieldFixedLength(12)]
        [FieldAlign(AlignMode.Right, '0')]
        public string ContaDepositante;

        //137-151 Valor dos Juros
        [FieldFixedLength(15)]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal ValorJuros;

        //152-166 Valor do IOF
        [FieldFixedLength(15)]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal ValorIof;

        //167-181 Valor dos Encargos
        [FieldFixedLength(15)]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal ValorEncargos;

        //182-230 Brancos
        [FieldFixedLength(49)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos2;

        //231-232 Código de Retorno
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string CodigoRetorno;

        //233-240 Ocorrências
        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Ocorrencia;
    }
}
