using MeldeVel.Infra.Arquivos.Conversores;
using FileHelpers;
using System;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoAbc.Cnab240.Registros {
    [FixedLengthRecord(FixedMode.ExactLength)]
    public class BancoAbcCob240SegmentoP {
        // Campo 1 - Código do Banco
        [FieldFixedLength(3), FieldAlign(AlignMode.Right, '0')]
        public string Banco;

        // Campo 2 - Lote de Serviço
        [FieldFixedLength(4), FieldAlign(AlignMode.Right, '0')]
        public string LoteDeServico;

        // Campo 3 - Tipo de Registro
        [FieldFixedLength(1), FieldAlign(AlignMode.Right, '0')]
        public string TipoDeRegistro = "3";

        // Campo 4 - Sequencial do Registro no Lote
        [FieldFixedLength(5), FieldAlign(AlignMode.Right, '0')]
        public string SequencialRegistroLote;

        // Campo 5 - Cód. Segmento do Registro Detalhe
        [FieldFixedLength(1)]
        public string Segmento = "P";

        // Campo 6 - Brancos
        [FieldFixedLength(1), FieldAlign(AlignMode.Left, ' ')]
        public string Brancos;

        // Campo 7 - Cód. Movimento Remessa
        [FieldFixedLength(2), FieldAlign(AlignMode.Right, '0')]
        public string CodigoMovimentoRemessa;

        // Campo 8 - Código do Convênio no Banco
        [FieldFixedLength(20), FieldAlign(AlignMode.Left, ' ')]
        public string CodigoConvenio;

        // Campo 9 - Serviço de Cobrança
        [FieldFixedLength(1), FieldAlign(AlignMode.Right, '0')]
        public string ServicoClassificacao;

        // Campo 10 - Correspondente
        [FieldFixedLength(3), FieldAlign(AlignMode.Right, '0')]
        public string ModalidadeCorrespondente;

        // Campo 11 - Zeros
        [FieldFixedLength(2), FieldAlign(AlignMode.Right, '0')]
        public string Zeros1;

        // Campo 12 - Modalidade de Cobrança
        [FieldFixedLength(3), FieldAlign(AlignMode.Left, ' ')]
        public string ModalidadeCobranca;

        // Campo 13 - Nosso Número
        [FieldFixedLength(11), FieldAlign(AlignMode.Right, '0')]
        public string NossoNumero;

        // Campo 14 - Código da Carteira
        [FieldFixedLength(1), FieldAlign(AlignMode.Right, '0')]
        public string CodigoCarteira;

        // Campo 15 - Forma de Cadastramento
        [FieldFixedLength(1), FieldAlign(AlignMode.Right, '0')]
        public string FormaDeCadastramento;

        // Campo 16 - Tipo de Documento
        [FieldFixedLength(1), FieldAlign(AlignMode.Right, '0')]
        public string TipoDocumento;

        // Campo 17 - Emissão do Boleto
        [FieldFixedLength(1), FieldAlign(AlignMode.Right, '0')]
        public string EmissaoBoleto;

        // Campo 18 - Distribuição do Boleto
        [FieldFixedLength(1), FieldAlign(AlignMode.Right, '0')]
        public string DistribuicaoBoleto;

        // Campo 19 - Número do Documento
        [FieldFixedLength(15), FieldAlign(AlignMode.Left, ' ')]
        public string NumeroDocumento;

        // Campo 20 - Data de Vencimento
        [FieldFixedLength(8), FieldConverter(ConverterKind.Date, "ddMMyyyy")]
        public DateTime DataVencimento;

        // Campo 21 - Valor do Título
        [FieldFixedLength(15), FieldConverter(typeof(TwoDecimalsConverter)), FieldAlign(AlignMode.Right, '0')]
        public decimal ValorDoTitulo;

        // Campo 22 - Ag. Encarregada da Cobr.
        [FieldFixedLength(5), FieldAlign(AlignMode.Right, '0')]
        public string AgenciaCobranca;

        // Campo 23 - Dígito
        [FieldFixedLength(1), FieldAlign(AlignMode.Right, '0')]
        public string AgenciaCobrancaDac;

        // Campo 24 - Espécie do Título
        [FieldFixedLength(2), FieldAlign(AlignMode.Right, '0')]
        public string EspecieTitulo;

        // Campo 25 - Aceito
        [FieldFixedLength(1), FieldAlign(AlignMode.Left, ' ')]
        public string Aceito;

        // Campo 26 - Data de Emissão
        [FieldFixedLength(8), FieldConverter(ConverterKind.Date, "ddMMyyyy")]
        public DateTime DataEmissao;

        // Campo 27 - Cód. Juros de Mora
        [FieldFixedLength(1), FieldAlign(AlignMode.Right, '0')]
        public string CodigoJuros;

        // Campo 28 - Data para Juros de Mora
        [FieldFixedLength(8), FieldAlign(AlignMode.Right, '0')]
        public string DataJuros;

        // Campo 29 - Juros de Mora por Dia/Taxa
        [FieldFixedLength(15), FieldAlign(AlignMode.Right, '0')]
        public string JurosDia;

        // Campo 30 - Cód. Desconto 1
        [FieldFixedLength(1), FieldAlign(AlignMode.Right, '0')]
        public string CodigoDesconto1;

        // Campo 31 - Data de Desconto 1
        [FieldFixedLength(8), FieldAlign(AlignMode.Right, '0')]
        public string DataDesconto1;

        // Campo 32 - Valor/Perc. a ser Concedido
        [FieldFixedLength(15), FieldConverter(typeof(TwoDecimalsConverter)), FieldAlign(AlignMode.Right, '0')]
        public decimal ValorDesconto1;

        // Campo 33 - Valor do IOF a ser recolhido
        [FieldFixedLength(15), FieldConverter(typeof(TwoDecimalsConverter)), FieldAlign(AlignMode.Right, '0')]
        public decimal ValorIof;

        // Campo 34 - Valor do Abatimento
        [FieldFixedLength(15), FieldConverter(typeof(TwoDecimalsConverter)), FieldAlign(AlignMode.Right, '0')]
        public decimal ValorAbatimento;

        // Campo 35 - Identificação do Título na Empresa
        [FieldFixedLength(25), FieldAlign(AlignMode.Left, ' ')]
        public string UsoDaEmpresa;

        // Campo 36 - Código para Protesto
        [FieldFixedLength(1), FieldAlign(AlignMode.Right, '0')]
        public string CodigoProtesto;

        // Campo 37 - Número de Dias para Protesto
        [FieldFixedLength(2), FieldAlign(AlignMode.Right, '0')]
        public string DiasProtesto;

        // Campo 38 - Código para Baixa/Devolução
        [FieldFixedLength(1), FieldAlign(AlignMode.Right, '0')]
        public string CodigoBaixaDevolucao;

        // Campo 39 - Número de Dias para Devolução
        [FieldFixedLength(3), FieldAlign(AlignMode.Right, '0')]
        public string DiasParaBaixaDevolucao;

        // Campo 40 - Código da Moeda
        [FieldFixedLength(2), FieldAlign(AlignMode.Right, '0')]
        public string CodigoMoeda;

        // Campo 41 - N° Operação
        [FieldFixedLength(10), FieldAlign(AlignMode.Right, '0')]
        public string NumeroDoContrato;

        // Campo 42 - Autoriza Pagamento Parcial
        [FieldFixedLength(1), FieldAlign(AlignMode.Left, ' ')]
        public string AutorizaPagtoParceial;
    }
}
