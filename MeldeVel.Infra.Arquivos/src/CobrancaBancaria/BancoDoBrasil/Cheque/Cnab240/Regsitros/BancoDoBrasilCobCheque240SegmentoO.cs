/*
 * Lays out the 240-character Segment O detail (record type 3, segment "O") of the CNAB 240 cheque
 * file for FileHelpers. Segment N carries the cheque as one CMC7 line, but here columns 18-51
 * split it into COMPE code, bank, agency, account and cheque number, plus the check digits C1, C2
 * and C3 and two blanks. Columns 52-240 repeat the Segment N layout. Fields map in declaration
 * order to consecutive columns, and the widths sum to 240, so every field must keep its width and
 * place.
 */
namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoDoBrasil.Cheque.Cnab240.Regsitros
{
    using FileHelpers;
    using MeldeVel.Infra.Arquivos.Conversores;

    /// <summary>
    /// TipoDeRegistro and Segmento start as "3" and "O", and the caller fills every other field.
    /// Numeric strings such as AgenciaCheque are padded on the left with '0', so an agency "123"
    /// becomes "00123". Each check digit takes one column, and an empty C1, C2 or C3 is written as
    /// "0". Unlike in Segment N, DataCompe has no FieldAlign here, so it is not zero padded.
    /// ValorCheque, ValorJuros, ValorIof and ValorEncargos are decimals that pass through
    /// TwoDecimalsConverter into 15 columns padded with '0'.
    /// </summary>
    [FixedLengthRecord]
    public class BancoDoBrasilCobCheque240SegmentoO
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

        //014-014 Código de Segmento do Registro Detalhe “O”
        [FieldFixedLength(1)]
        public string Segmento = "O";

        //015-015 Tipo de Movimento
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoMovimento;

        //016-017 Ação Desejada
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string AcaoRemessa;

        //018-020 Código COMPE
        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoCompe;

        //021-023 Banco do Emitente
        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string BancoCheque;

        //024-028 Agência do Cheque
        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Right, '0')]
        public string AgenciaCheque;

        //029-029 Dígito C1
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string C1;

        //030-041 Número da Conta Corrente
        [FieldFixedLength(12)]
        [FieldAlign(AlignMode.Right, '0')]
        public string ContaCheque;

        //042-042 Dígito C2
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string C2;

        //043-048 Número do Cheque
        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroCheque;

        //049-049 Dígito C3
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string C3;

        //050-051 Brancos
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos;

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
        public string DataCompe;

        //089-098 Seu Número
        [FieldFixedLength(10)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string SeuNumero;

        //099-108 Brancos
        [FieldFixedLength(10)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos2;

        //109-111 Código COMPE do Depositante
        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoCompeDepositante;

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
        public string Brancos3;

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
