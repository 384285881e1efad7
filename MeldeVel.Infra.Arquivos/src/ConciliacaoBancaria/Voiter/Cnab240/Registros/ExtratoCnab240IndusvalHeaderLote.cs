using MeldeVel.Infra.Arquivos.Conversores;
using System;
using FileHelpers;

namespace MeldeVel.Infra.Arquivos.ConciliacaoBancaria.Voiter.Cnab240.Registros
{
    /// <summary>
    /// Lot header record, 240 columns. The selector has already required the type at index 7 to be
    /// 1, TipoDeOperacao E and TipoDeServico 04 before this class parses a line, and the field
    /// widths must still total 240 in declaration order.
    /// </summary>
    [FixedLengthRecord()]
    public class ExtratoCnab240IndusvalHeaderLote
    {
        /// <summary>
        /// Campo 001 Código do Banco na Compensação 
        /// Número do código do Banco na COMPE
        /// Default: 653
        /// </summary>
        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Banco;

        /// <summary>
        /// Campo 002 Lote de Serviço
        /// Número do lote para cada conjunto de transação do tipo header de lote, detalhe segmento e trailler de lote
        /// Default: 0000
        /// </summary>
        [FieldFixedLength(4)]
        [FieldAlign(AlignMode.Right, '0')]
        public string LoteDeServico;

        /// <summary>
        /// Campo 003 Tipo de Registro
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoDeRegistro;

        /// <summary>
        /// Campo 004 Tipo de Operação 
        /// Constante.  Valor deve ser   E
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string TipoDeOperacao;

        /// <summary>
        /// Campo 005 Tipo de Serviço
        /// Constante. Valor deve ser 04
        /// </summary>
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoDeServico;

        /// <summary>
        /// Campo 006 Forma de Lançamento
        /// Constante. Valor deve ser  00
        /// </summary>
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string FomaLancamento;

        /// <summary>
        /// Campo 007 Números da Versão do Layout do Lote
        /// Constante.  Valor deve ser 03a
        /// </summary>
        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumVersaoLayoutArquivo;

        /// <summary>
        /// Campo 008 Uso Exclusivo FEBRABAN/CNAB 
        /// Constante.  Valor deve ser   brancos
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos;

        /// <summary>
        /// Campo 009  Tipo de Inscrição da Empresa
        /// Código do tipo da inscrição da empresa
        /// 1 CPF
        /// 2 CNPJ
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoDeInscricao;

        /// <summary>
        /// Campo 010 Número de Inscrição da Empresa
        /// Valor das 14 posições do CNPJ completo
        /// </summary>
        [FieldFixedLength(14)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroInscricao;

        /// <summary>
        /// Campo 011 Uso Exclusivo FEBRABAN/CNAB
        /// Constante.  Valor deve ser   brancos
        /// </summary>
        [FieldFixedLength(20)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos2;

        /// <summary>
        /// Campo 012 Código da Agência da Conta Corrente
        /// Agência – contendo as agências da instituição conta corrente (valor das 5 primeiras posições do Campo 087)
        /// </summary>
        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Agencia;

        /// <summary>
        /// Campo 013 Zeros não usados
        /// </summary>
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Zeros;

        /// <summary>
        /// Campo 014 Número da Conta Corrente da Empresa
        /// Número da conta corrente (campos 052 até 055)
        /// </summary>
        [FieldFixedLength(11)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Conta;

        /// <summary>
        /// Campo 015 Dígito da Conta
        /// Zeros não usados
        /// </summary>
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Zeros2;

        /// <summary>
        /// Campo 016 Nome da Empresa 
        /// Nome da empresa
        /// </summary>
        [FieldFixedLength(30)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NomeEmpresa;

        /// <summary>
        /// Campo 017 Uso Exclusivo FEBRABAN/CNAB 
        /// Constante.  Valor deve ser   brancos
        /// </summary>
        [FieldFixedLength(40)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos3;

        /// <summary>
        /// Campo 018 Data Pretendida para Saldo Inicial 
        /// </summary>
        [FieldFixedLength(8)]
        [FieldConverter(typeof(DataOuZerosConverter), "ddMMyyyy")]
        public DateTime DataSaldoInicial;

        /// <summary>
        /// Campo 019 Valor do Saldo Inicial
        /// Valor do saldo inicial (campo 088)
        /// Formato decimal com 2 casas decimais
        /// </summary>
        [FieldFixedLength(18)]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal ValorSaldoInicial;

        /// <summary>
        /// Campo 020 Situação do Saldo Inicial
        /// Código do Tipo de Saldo
        /// C  Credito
        /// D  Debito
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string SituacaoSaldoInicial;

        /// <summary>
        /// Campo 021 Posição do Saldo Inicial
        /// Conteúdo fixo igual a A
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string PosicaoSaldoInicial;

        /// <summary>
        /// Campo 022 Tipo da Moeda
        /// Código Internacional da Moeda
        /// </summary>
        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Moeda;

        /// <summary>
        /// Campo 023 Número de SequenciaPedido do Extrato
        /// Número fixo = 0 (zero)
        /// </summary>
        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumSequenciaExtrato;

        /// <summary>
        /// Campo 024 Uso Exclusivo FEBRABAN/CNAB 
        /// Constante.  Valor deve ser   brancos
        /// </summary>
        [FieldFixedLength(62)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos4;
    }
}
