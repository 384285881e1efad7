using FileHelpers;
using MeldeVel.Infra.Arquivos.Conversores;
using System;

namespace MeldeVel.Infra.Arquivos.ConciliacaoBancaria.Febraban.Cnab240.Registros
{
    /// <summary>
    /// Statement entry record, one per posted movement, read between a batch header and trailer;
    /// the 40 fields must still total 240 columns.
    /// </summary>
    [FixedLengthRecord()]
    public class ExtratoCnab240FebrabanSegmentoE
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

        /// <summary>
        /// Left-aligned with zero fill, so any padding goes on the right, not in front of the
        /// sequence number.
        /// </summary>
        [FieldFixedLength(5)]                                     // 009 a 013  nro sequencia do registro no lote
        [FieldAlign(AlignMode.Left, '0')]
        public string NumeroRegistro;

        [FieldFixedLength(1)]                                     // 014 a 014  código do segmento
        [FieldAlign(AlignMode.Left, ' ')]
        public string Segmento;

        [FieldFixedLength(3)]                                     // 015 a 017  código para movimento remessa
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos;

        [FieldFixedLength(1)]                                     // 018 a 018  código para indicar o tipo de inscrição da empresa
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoDeInscricao;

        [FieldFixedLength(14)]                                    // 019 a 032  número de inscrição da empresa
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

        [FieldFixedLength(12)]                                    // 059 a 070  número da conta corrente da empresa (CONTA PLC)
        [FieldAlign(AlignMode.Right, '0')]
        public string Conta;

        [FieldFixedLength(1)]                                     // 071 a 071  dígito da conta do agente
        [FieldAlign(AlignMode.Left, ' ')]
        public string DigitoConta;

        [FieldFixedLength(1)]                                     // 072 a 072  não preencher (se necessário)
        [FieldAlign(AlignMode.Left, ' ')]
        public string DacAgenciaConta;

        [FieldFixedLength(30)]                                    // 073 a 102  nome da empresa
        [FieldAlign(AlignMode.Left, ' ')]
        public string NomeEmpresa;

        [FieldFixedLength(6)]                                     // 103 a 108  brancos
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos2;

        [FieldFixedLength(3)]                                     // 109 a 111  natureza do lançamento
        [FieldAlign(AlignMode.Left, ' ')]
        public string NaturezaLancamento;

        [FieldFixedLength(2)]                                     // 112 a 113  tipo de complemento
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoComplemento;

        [FieldFixedLength(20)]                                    // 114 a 133  complemento do lançamento
        [FieldAlign(AlignMode.Left, ' ')]
        public string Complemento;

        [FieldFixedLength(1)]                                     // 134 a 134  isento CPMF
        [FieldAlign(AlignMode.Left, ' ')]
        public string CpmfIsento;

        /// <summary>
        /// Dates in this record stay as eight-character text with no converter, so their day and
        /// month order is not checked when reading.
        /// </summary>
        [FieldFixedLength(8)]                                     // 135 a 142  data contábil
        [FieldAlign(AlignMode.Right, '0')]
        public string DataContabil;

        [FieldFixedLength(8)]                                     // 143 a 150  data do lançamento
        [FieldAlign(AlignMode.Right, '0')]
        public string DataLancamento;

        /// <summary>
        /// Always read as non-negative with two implied decimals; the direction is in
        /// TipoLancamento, so totals must apply C or D themselves.
        /// </summary>
        [FieldFixedLength(18)]                                    // 151 a 168  valor do lançamento
        [FieldConverter(typeof(TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
        public Decimal ValorLancamento;

        /// <summary>
        /// Holds C or D and decides whether ValorLancamento adds to or subtracts from the balance.
        /// </summary>
        [FieldFixedLength(1)]                                     // 169 a 169  tipo do lançamento C/D
        [FieldAlign(AlignMode.Left, ' ')]
        public string TipoLancamento;

        [FieldFixedLength(3)]                                     // 170 a 172  categoria do lançamento
        [FieldAlign(AlignMode.Right, '0')]
        public string CategoriaLancamento;

        [FieldFixedLength(4)]                                     // 173 a 176  histórico padronizado que descreve a natureza da movimentação
        [FieldAlign(AlignMode.Left, ' ')]
        public string CodigoHistorico;

        [FieldFixedLength(25)]                                    // 177 a 201  descrição do código padronizado
        [FieldAlign(AlignMode.Left, ' ')]
        public string DescricaoHistorico;

        /// <summary>
        /// Takes the 39 columns through the end of the line at column 240.
        /// </summary>
        [FieldFixedLength(39)]                                    // 202 a 240  número do documento
        [FieldAlign(AlignMode.Left, ' ')]
        public string NumeroDocumento;
    }
}
