using MeldeVel.Infra.Arquivos.Conversores;
using FileHelpers;
namespace MeldeVel.Infra.Arquivos.Pagamento.Citibank.Cnab240.Registros.Lote2
{
    /// <summary>
    ///   Codigo Registro  52
    ///   Descrição: Segmento J-52
    ///   a) Se HORA DE CONTROLE no header de arquivo posição 044 a 049 seja igual a “999999”, 
    ///   dependendo do objetivo do cliente das 4 obrigatórias ao menos uma delas deverá ter a identificação completa, ou seja, as 03 posições ao invés de brancos.
    ///   Segmento J-52 obrigatório somente para liquidação de títulos de outros bancos.
    /// </summary>
    [FixedLengthRecord]
    public class CitiBankPag240SegmentoJ52
    {
        /// <summary>
        ///   Fixo = '745'
        /// </summary>
        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoBanco = "745";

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
        ///   Segmento transferência eletrônica  fixo:  J
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string CodigoDetalhe = "J";

        /// <summary>
        ///   Se Ocorrência no Header de arquivo posição 231 a 240 for igual a 999999 preencher o campo com a Hora de Controle,
        ///   desde que a qtd de dígitos não seja inferior a 4 , se inferior preencher com 10 posições, mesma identificação utilizada no Header de Arquivo (posição 044 a 049 do layout de entrada).
        /// </summary>
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoRegistro = "52";

        /// <summary>
        ///   Quando este campo for branco de pagamento será identificado como: PAGAMENTO DA TESOURARIA.
        ///   Quando ele conter a designação 'C' significa pagamento inicialmente programado que antecederá a real efetivação
        ///   pela tesouraria do Citibank (exemplo: data real pagamento pode ser até 5 dias úteis após a programada).
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string TipoMovimento;

        /// <summary>
        ///   Código da instrução para movimento
        /// </summary>
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoInstrucaoMovimento;

        /// <summary>
        ///   Tipo de Inscrição pagador (Empresa):
        ///   1 – CNPJ
        ///   2 – CPF
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public int TipoDeInscricaoPagador;

        /// <summary>
        ///   Nº INSCRIÇÃO – Nº CNPJ ou CPF, do Pagador do titulo de cobrança (caso se trate do Pagador)
        ///   alinhado a direita sem pontos separadores ou traços. Preencher com zeros a esquerda.
        /// </summary>
        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroDeInscricaoPagador;

        /// <summary>
        ///   Nome do Pagador do titulo de cobrança
        /// </summary>
        [FieldFixedLength(40)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NomePagador;

        /// <summary>
        ///   Tipo de Inscrição Beneficiário (Fornecedor):
        ///   1 – CNPJ;
        ///   2 – CPF   
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public int TipoDeInscricaoBeneficiario;

        /// <summary>
        ///   Nº INSCRIÇÃO beneficiário– Nº CNPJ ou CPF, do Pagador do titulo de cobrança (caso se trate do Pagador)
        ///   alinhado a direita sem pontos separadores ou traços. Preencher com zeros a esquerda.
        /// </summary>
        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroDeInscricaoBeneficiario;

        /// <summary>
        ///   Nome do Beneficiário do titulo de cobrança
        /// </summary>
        [FieldFixedLength(40)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NomeBeneficiario;

        /// <summary>
        ///   Tipo de Inscrição do Sacador (caso se trate do Sacador) 
        ///   1 – CNPJ;
        ///   2 – CPF
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public int TipoDeInscricaoSacador;

        /// <summary>
        ///   Nº INSCRIÇÃO Sacador – Nº CNPJ ou CPF, do Pagador do titulo de cobrança (caso se trate do Sacador)
        ///   alinhado a direita sem pontos separadores ou traços. Preencher com zeros a esquerda.
        /// </summary>
        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroDeInscricaoSacador;

        /// <summary>
        ///   Nome do Sacador (caso se trate do Sacador) 
        /// </summary>
        [FieldFixedLength(40)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NomeSacador;

        /// <summary>
        ///   Uso FEBRABAN
        /// </summary>
        [FieldFixedLength(53)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string UsoFebraban;
    }

    ///<summary>
    ///   Codigo Registro  52
    ///   Descrição: Segmento J-52
    ///   a) Se HORA DE CONTROLE no header de arquivo posição 044 a 049 seja igual a “999999”, 
    ///   dependendo do objetivo do cliente das 4 obrigatórias ao menos uma delas deverá ter a identificação completa, ou seja, as 03 posições ao invés de brancos.
    ///   Segmento J-52 obrigatório somente para liquidação de títulos de outros bancos.
    /// </summary>
    [FixedLengthRecord]
    public class CitiBankPag240SegmentoJ52Pix
    {
        /// <summary>
        ///   Fixo = '745'
        /// </summary>
        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoBanco = "745";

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
        ///   Segmento transferência eletrônica  fixo:  J
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string CodigoDetalhe = "J";

        /// <summary>
        ///   Se Ocorrência no Header de arquivo posição 231 a 240 for igual a 999999 preencher o campo com a Hora de Controle,
        ///   desde que a qtd de dígitos não seja inferior a 4 , se inferior preencher com 10 posições, mesma identificação utilizada no Header de Arquivo (posição 044 a 049 do layout de entrada).
        /// </summary>
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoRegistro = "52";

        /// <summary>
        ///   Brancos
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos;

        /// <summary>
        ///   Código da instrução para movimento
        /// </summary>
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoInstrucaoMovimento;

        /// <summary>
        ///   Tipo de Inscrição pagador (Empresa):
        ///   1 – CNPJ
        ///   2 – CPF
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public int TipoDeInscricaoPagador;

        /// <summary>
        ///   Nº INSCRIÇÃO – Nº CNPJ ou CPF, do Pagador do titulo de cobrança (caso se trate do Pagador)
        ///   alinhado a direita sem pontos separadores ou traços. Preencher com zeros a esquerda.
        /// </summary>
        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroDeInscricaoPagador;

        /// <summary>
        ///   Nome do Pagador do titulo de cobrança
        /// </summary>
        [FieldFixedLength(40)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NomePagador;

        /// <summary>
        ///   Tipo de Inscrição Beneficiário (Fornecedor):
        ///   1 – CNPJ;
        ///   2 – CPF   
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public int TipoDeInscricaoBeneficiario;

        /// <summary>
        ///   Nº INSCRIÇÃO beneficiário– Nº CNPJ ou CPF, do Pagador do titulo de cobrança (caso se trate do Pagador)
        ///   alinhado a direita sem pontos separadores ou traços. Preencher com zeros a esquerda.
        /// </summary>
        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroDeInscricaoBeneficiario;

        /// <summary>
        ///   Nome do Beneficiário do titulo de cobrança
        /// </summary>
        [FieldFixedLength(40)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NomeBeneficiario;

        /// <summary>
        ///   Identificação da chave de endereçamento PIX
        /// </summary>
        [FieldFixedLength(79)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string IdentificacaoChaveEnderecamento;

        /// <summary>
        ///   Preenchimento Indicado para PIX Com QRCode Estático.
        /// </summary>
        [FieldFixedLength(30)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string TxId;
    }
}
