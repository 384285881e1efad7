namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoVotorantim.Cnab400.Registros
{
    using FileHelpers;
    using System;
    using Conversores;

    /// <summary>A Classe Banco Votorantim Detalhe 1.</summary>
    [FixedLengthRecord(FileHelpers.FixedMode.ExactLength)]
    public class BancoVotorantimCob400Detalhe1
    {
        /// <summary>Tipo de Registro.</summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoDeRegistro = "1";

        /// <summary>Código de Inscrição da Empresa.</summary>
        /// <remarks>01 - CPC(CPF) / 02 - CGC</remarks>
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoInscricaoEmpresa;

        /// <summary>Número de Inscrição da Empresa.</summary>
        [FieldFixedLength(14)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroInscricaoEmpresa;

        /// <summary>Código Utilizado para Instrução de Alegação.</summary>
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string InstrucaoAlegacao;

        /// <summary>Convênio.</summary>
        [FieldFixedLength(10)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Convenio;

        /// <summary>Número do Contrato Externo.</summary>
        /// <remarks>Não Utilizar.</remarks>
        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NumeroContratoExterno;

        /// <summary>Seu Número.</summary>
        [FieldFixedLength(25)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string SeuNumero;

        /// <summary>Nosso Número.</summary>
        /// <remarks>Não deve ser informado.</remarks>
        [FieldFixedLength(10)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NossoNumero;

        /// <summary>Número da Carteira.</summary>
        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroDaCarteira;

        /// <summary>Código de Ocorrência.</summary>
        /// <remarks>Somente a ação prevista é inclusão.</remarks>
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoOcorrencia;

        /// <summary>Número do Documento.</summary>
        [FieldFixedLength(10)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NumeroDoDocumento;

        /// <summary>Data de Vencimento de Pagamento Bancário.</summary>
        [FieldFixedLength(6)]
        [FieldConverter(ConverterKind.Date, "ddMMyy")]
        public DateTime DataVencimento;

        /// <summary>Valor do Título Bancário.</summary>
        [FieldFixedLength(13)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal ValorDoTitulo;

        /// <summary>Código do Banco Cobrador.</summary>
        /// <remarks>Deixar em branco se o pagamento estiver sendo enviado com destino ao Banco Votorantim (655).</remarks>
        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string BancoCobranca;

        /// <summary>Código da Agência Cobradora.</summary>
        /// <remarks>Deixar em branco se o pagamento estiver sendo enviado com destino ao Banco Votorantim (655).</remarks>
        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Right, '0')]
        public string AgenciaCobradora;

        /// <summary>Espécie de Documento.</summary>
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Especie;

        /// <summary>Identificação do Título da Empresa.</summary>
        /// <remarks>O layout restringe o conteúdo a "A" (Aceite) ou "N" (Não Aceite).</remarks>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Aceite;

        /// <summary>Data de Emissão do Título.</summary>
        [FieldFixedLength(6)]
        [FieldConverter(ConverterKind.Date, "ddMMyy")]
        public DateTime DataEmissao;

        /// <summary>Primeira Instrução Codificada.</summary>
        /// <remarks>Manter conteúdo "00" no caso de título sem instrução.</remarks>
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Left, '0')]
        public string Instrucao1;

        /// <summary>Segunda Instrução Codificada.</summary>
        /// <remarks>Manter conteúdo "00" no caso de título sem instrução.</remarks>
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Left, '0')]
        public string Instrucao2;

        /// <summary>Brancos.</summary>
        [FieldFixedLength(10)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos2;

        /// <summary>Percentual de Juros por Dia de Atraso.</summary>
        /// <remarks>Em todos os títulos da remessa, os juros deverão ser informados no campo percentual de juros/dia ou no campo valor de juros/dia, exclusivamente.</remarks>
        [FieldFixedLength(13)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal PercentualJurosDia;

        /// <summary>Data Limite Concessão do Desconto.</summary>
        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string DataLimiteDesconto;

        /// <summary>Valor da Parcela do Desconto.</summary>
        [FieldFixedLength(13)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal ValorDesconto;

        /// <summary>Valor de IOF a ser recolhido pelo Banco.</summary>
        [FieldFixedLength(13)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal ValorIof;

        /// <summary>Valor do Abatimento.</summary>
        [FieldFixedLength(13)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal ValorAbatimento;

        /// <summary>Tipo de Inscrição do Pagador.</summary>
        /// <remarks>Os tipos de Inscrição válidas e serem informados são: 01—CPF, e 02—CNPJ.</remarks>
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public int TipoInscricaoPagador;

        /// <summary>Inscrição do Pagador.</summary>
        [FieldFixedLength(14)]
        [FieldAlign(AlignMode.Right, '0')]
        public string InscricaoPagador;

        /// <summary>Nome do Pagador.</summary>
        [FieldFixedLength(40)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NomePagador;

        /// <summary>Endereço.</summary>
        [FieldFixedLength(37)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Endereco;

        /// <summary>Brancos.</summary>
        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos3;

        /// <summary>Bairro</summary>
        [FieldFixedLength(12)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Bairro;

        /// <summary>CEP</summary>
        /// <remarks>Manter os Quatro (4) últimos Dígitos do CEP sem o separador "-" e em linhas distintas na impressão, conforme exemplo:</remarks>
        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Cep;

        /// <summary>Cidade.</summary>
        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Cidade;

        /// <summary>Estado.</summary>
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Uf;

        /// <summary>Nome do Sacador Avalista.</summary>
        [FieldFixedLength(40)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NomeSacadorAvalista;

        /// <summary>Data Juros.</summary>
        /// <remarks>Não utilizar o campo.</remarks>
        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string DataJuros;

        /// <summary>Dias para Protesto.</summary>
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string DiasParaProtesto;

        /// <summary>Código de Moeda.</summary>
        /// <remarks>Sempre preencher com o código “9”.</remarks>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoMoeda;

        /// <summary>Brancos.</summary>
        [FieldFixedLength(17)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos4;

        /// <summary>Sequencial do Arquivo.</summary>
        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string SequencialArquivo;
    }
}
