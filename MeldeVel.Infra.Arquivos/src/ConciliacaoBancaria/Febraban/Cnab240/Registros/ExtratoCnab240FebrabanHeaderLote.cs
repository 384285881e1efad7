using FileHelpers;
using MeldeVel.Infra.Arquivos.Conversores;
using System;

namespace MeldeVel.Infra.Arquivos.ConciliacaoBancaria.Febraban.Cnab240.Registros
{
    /// <summary>
    /// Batch header record; its widths must also total 240, since FileHelpers takes columns by
    /// field order.
    /// </summary>
    [FixedLengthRecord()]
    public class ExtratoCnab240FebrabanHeaderLote
    {
        [FieldFixedLength(3)]                                     // 001 a 003  banco
        [FieldAlign(AlignMode.Right, '0')]
        public string Banco;

        [FieldFixedLength(4)]                                     // 004 a 007  lote de serviço
        [FieldAlign(AlignMode.Right, '0')]
        public string LoteServico;

        [FieldFixedLength(1)]                                     // 008 a 008  tipo registro
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoRegistro;

        [FieldFixedLength(1)]                                     // 009 a 009  este campo contém a letra 'E'
        [FieldAlign(AlignMode.Left, ' ')]
        public string TipoOperacao;

        /// <summary>
        /// Left-aligned with zero fill, so a short value is padded on the right, unlike the
        /// right-aligned numeric codes.
        /// </summary>
        [FieldFixedLength(2)]                                     // 010 a 011  70
        [FieldAlign(AlignMode.Left, '0')]
        public string TipoServico;

        /// <summary>
        /// Despite the column comment, this is zero-filled and right-aligned.
        /// </summary>
        [FieldFixedLength(2)]                                     // 012 a 013  brancos
        [FieldAlign(AlignMode.Right, '0')]
        public string FormaLancamento;

        [FieldFixedLength(3)]                                     // 014 a 016  número versão do layout do lote '040'
        [FieldAlign(AlignMode.Left, '0')]
        public string VersaoLote;

        [FieldFixedLength(1)]                                     // 017 a 017  brancos
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos;

        [FieldFixedLength(1)]                                     // 018 a 018  tipo inscricao empresa
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoDeInscricao;

        [FieldFixedLength(14)]                                    // 019 a 032  número inscrição empresa
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroInscricao;

        [FieldFixedLength(20)]                                    // 033 a 052  código do convênio do banco
        [FieldAlign(AlignMode.Left, ' ')]
        public string Convenio;

        [FieldFixedLength(5)]                                     // 053 a 057  agencia do titular da conta no banco
        [FieldAlign(AlignMode.Right, '0')]
        public string Agencia;

        [FieldFixedLength(1)]                                     // 058 a 058  digito da agencia do titular da conta no banco
        [FieldAlign(AlignMode.Left, ' ')]
        public string DigitoAgencia;

        [FieldFixedLength(12)]                                    // 059 a 070  conta do titular no banco
        [FieldAlign(AlignMode.Right, '0')]
        public string Conta;

        [FieldFixedLength(1)]                                     // 071 a 071  digito da conta do titular no banco
        [FieldAlign(AlignMode.Left, ' ')]
        public string DigitoConta;

        [FieldFixedLength(1)]                                     // 072 a 072  digito verificador agencia/conta
        [FieldAlign(AlignMode.Left, ' ')]
        public string DacAgenciaConta;

        [FieldFixedLength(30)]                                    // 073 a 102  nome da empresa
        [FieldAlign(AlignMode.Left, ' ')]
        public string NomeEmpresa;

        [FieldFixedLength(40)]                                    // 103 a 142  brancos
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos2;

        /// <summary>
        /// Kept as text in year-month-day order, unlike the dates parsed as day-month-year in the
        /// other records, so callers must convert it themselves.
        /// </summary>
        [FieldFixedLength(8)]                                     // 143 a 150  data do saldo do extrato AAAAMMDD
        [FieldAlign(AlignMode.Right, '0')]
        public string DataSaldo;

        /// <summary>
        /// Unsigned amount with two implied decimals read by the custom converter, so
        /// "000000000000012345" would be 123.45; the sign comes only from SituacaoSaldo.
        /// </summary>
        [FieldFixedLength(18)]                                    // 151 a 168  valor do saldo anterior
        [FieldConverter(typeof(TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
        public Decimal ValorSaldo;

        /// <summary>
        /// Must be applied to ValorSaldo by the reader; the parsed decimal never carries the sign
        /// itself.
        /// </summary>
        [FieldFixedLength(1)]                                     // 169 a 169  situacao do saldo '+' ou '-'
        [FieldAlign(AlignMode.Left, ' ')]
        public string SituacaoSaldo;

        [FieldFixedLength(1)]                                     // 170 a 170  posicao saldo 'A' ou 'I'  
        [FieldAlign(AlignMode.Left, ' ')]
        public string PosicaoSaldo;

        [FieldFixedLength(3)]                                     // 171 a 173  tipo moeda '009'
        [FieldAlign(AlignMode.Left, ' ')]
        public string TipoMoeda;

        [FieldFixedLength(5)]                                     // 174 a 178  seqüência do extrato para o dia
        [FieldAlign(AlignMode.Left, ' ')]
        public string SequenciaExtrato;

        [FieldFixedLength(62)]                                    // 179 a 240  brancos  
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos3;
    }
}
