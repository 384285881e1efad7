using MeldeVel.Infra.Arquivos.Conversores;
using FileHelpers;
using static MeldeVel.Infra.Tipos.Extensoes.ConvertExtentions;

namespace MeldeVel.Infra.Arquivos.Pagamento.Citibank.Cnab240.Registros.Lote1
{
    /// <summary>
    ///   Codigo Registro  51
    ///   Descrição:
    /// </summary>
    [FixedLengthRecord]
    public class CitiBankPag240SegmentoB
    {
        /// <summary>
        ///   Fixo = '745'
        /// </summary>
        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoDoBanco = "745";

        /// <summary>
        ///   Deve lever o número sequencial do lote no arquivo, iniciando-se por 0001.
        /// </summary>
        [FieldFixedLength(4)]
        [FieldAlign(AlignMode.Right, '0')]
        public int LoteServico;

        /// <summary>
        ///   Deve-se preencher sempre com o conteúdo '3' (três).
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoRegistro = "3";

        /// <summary>
        ///   Número Sequencial do registro no lote livre 
        /// </summary>
        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Right, '0')]
        public int SequencialDetalhe;

        /// <summary>
        ///   Segmento transferência eletrônica  fixo:  B
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string CodigoDetalhe = "B";

        /// <summary>
        ///   Espaços - Uso FEBRABAN
        /// </summary>
        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string UsoFebraban;

        /// <summary>
        ///   Tipo de Inscrição do Favorecido
        ///   1 – CNPJ;
        ///   2 – CPF
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public int TipoInscricaoFavorecido;

        /// <summary>
        ///   Número de Inscrição – CNPJ ou CPF do Favorecido
        /// </summary>
        [CampoObrigatorio]
        [FieldFixedLength(14)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroInscricaoFavorecido;

        /// <summary>
        ///   Logradouro do Favorecido
        /// </summary>
        [FieldFixedLength(30)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string LogradouroDoFavorecido;

        /// <summary>
        ///   Número do Local do Favorecido
        /// </summary>
        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroDoLocalDoFavorecido;

        /// <summary>
        ///   Complemento do Local do Favorecido
        /// </summary>
        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string ComplementoDoLocalDoFavorecido;

        /// <summary>
        ///   Bairro do Favorecido
        /// </summary>
        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string BairroDoFavorecido;

        /// <summary>
        ///   Cidade do Favorecido
        /// </summary>
        [FieldFixedLength(20)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string CidadeDoFavorecido;

        ///<summary>   
        ///   CEP do Favorecido 
        ///</summary>
        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CepFavorecido;

        /// <summary>
        ///   Estado do Favorecido   
        /// </summary>
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string EstadoDoFavorecido;

        /// <summary>
        ///   Data do Vencimento
        /// </summary>
        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Right, '0')]
        public string DataDoVencimento;

        /// <summary>
        ///   Valor do Documento  R$ DUAS CASAS
        /// </summary>
        [FieldFixedLength(15)]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal ValorDoDocumento;

        /// <summary>
        ///   Valor do Abatimento R$ DUAS CASAS
        /// </summary>
        [FieldFixedLength(15)]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal ValorDoAbatimento;

        /// <summary>
        ///   Valor do Desconto R$ DUAS CASAS
        /// </summary>
        [FieldFixedLength(15)]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal ValorDoDesconto;

        /// <summary>
        ///    Valor da Mora (juros) R$ DUAS CASAS - Valor em centavos de taxa a ser cobrada por cada dia de atraso.
        /// </summary>
        [FieldFixedLength(15)]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal ValorDaMora;

        /// <summary>
        ///   Valor da Multa R$ DUAS CASAS - Valor em centavos de multa por atraso do pagamento.
        /// </summary>
        [FieldFixedLength(15)]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal ValorDaMulta;

        /// <summary>
        ///   Preencher com espaços - Documento do Favorecido 
        /// </summary>
        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string DocumentoDoFavorecido;

        /// <summary>
        ///   Aviso ao Favorecido
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string AvisoAoFavorecido;

        /// <summary>
        ///   Código UG - Identifica a empresa recebedora exclusivamente no caso de DOC MESMO TITULAR. 
        /// </summary>
        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoUG;

        /// <summary>
        ///   Código ISPB 
        /// </summary>
        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoISPB;
    }

    /// <summary>
    ///   Codigo Registro  51
    ///   Descrição:
    /// </summary>
    [FixedLengthRecord]
    public class CitiBankPag240SegmentoBPix
    {
        /// <summary>
        ///   Fixo = '745'
        /// </summary>
        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoDoBanco = "745";

        /// <summary>
        ///   Deve lever o número sequencial do lote no arquivo, iniciando-se por 0001.
        /// </summary>
        [FieldFixedLength(4)]
        [FieldAlign(AlignMode.Right, '0')]
        public int LoteServico;

        /// <summary>
        ///   Deve-se preencher sempre com o conteúdo '3' (três).
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoRegistro = "3";

        /// <summary>
        ///   Número Sequencial do registro no lote livre 
        /// </summary>
        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Right, '0')]
        public int SequencialDetalhe;

        /// <summary>
        ///   Segmento transferência eletrônica  fixo:  B
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string CodigoDetalhe = "B";

        /// <summary>
        ///   1) Para “Outros bancos – Operações Gerais – UF/Município/DF” no campo “CÓDIGO DE PAGAMENTO (POSEIÇÕES 238 a 240)” preencher "299" 
        ///   ou;
        ///   2) Para “Outros bancos – Operações Gerais – Nacional/Nacional Evento/Redesim” no campo “CÓDIGO DE PAGAMENTO (POSEIÇÕES 238 a 240)” preencher "244"
        /// </summary>
        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoDePagamento;

        /// <summary>
        ///   Tipo de Inscrição do Favorecido
        ///   1 – CNPJ;
        ///   2 – CPF
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public int TipoInscricaoFavorecido;

        /// <summary>
        ///   Número de Inscrição – CNPJ ou CPF do Favorecido
        /// </summary>
        [CampoObrigatorio]
        [FieldFixedLength(14)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroInscricaoFavorecido;

        /// <summary>
        ///   Logradouro do Favorecido
        /// </summary>
        [FieldFixedLength(30)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string LogradouroDoFavorecido;

        /// <summary>
        ///   Número do Local do Favorecido
        /// </summary>
        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroDoLocalDoFavorecido;

        /// <summary>
        ///   Complemento do Local do Favorecido
        /// </summary>
        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string ComplementoDoLocalDoFavorecido;

        /// <summary>
        ///   Bairro do Favorecido
        /// </summary>
        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string BairroDoFavorecido;

        /// <summary>
        ///   Cidade do Favorecido
        /// </summary>
        [FieldFixedLength(20)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string CidadeDoFavorecido;

        ///<summary>   
        ///   CEP do Favorecido 
        ///</summary>
        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CepFavorecido;

        /// <summary>
        ///   Estado do Favorecido   
        /// </summary>
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string EstadoDoFavorecido;
        
        /// <summary>
        ///   Informar o tipo de conta de pagamento idêntico ao informado no BACEN (CC – DOC – VIS – RL – OUT).
        /// </summary>
        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string TipoDeConta;

        /// <summary>
        ///   Valor do Documento  R$ DUAS CASAS
        /// </summary>
        [FieldFixedLength(15)]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal ValorDoDocumento;

        /// <summary>
        ///   Valor do Abatimento R$ DUAS CASAS
        /// </summary>
        [FieldFixedLength(15)]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal ValorDoAbatimento;

        /// <summary>
        ///   Valor do Desconto R$ DUAS CASAS
        /// </summary>
        [FieldFixedLength(15)]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal ValorDoDesconto;

        /// <summary>
        ///    Valor da Mora (juros) R$ DUAS CASAS - Valor em centavos de taxa a ser cobrada por cada dia de atraso.
        /// </summary>
        [FieldFixedLength(15)]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal ValorDaMora;

        /// <summary>
        ///   Valor da Multa R$ DUAS CASAS - Valor em centavos de multa por atraso do pagamento.
        /// </summary>
        [FieldFixedLength(15)]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal ValorDaMulta;

        /// <summary>
        ///   Preencher com espaços - Documento do Favorecido 
        /// </summary>
        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string DocumentoDoFavorecido;

        /// <summary>
        ///   Aviso ao Favorecido
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string AvisoAoFavorecido;

        /// <summary>
        ///   Código UG - Identifica a empresa recebedora exclusivamente no caso de DOC MESMO TITULAR. 
        /// </summary>
        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoUG;

        /// <summary>
        ///   Código ISPB 
        /// </summary>
        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoISPB;
    }
}
