using System;
using FileHelpers;
using MeldeVel.Infra.Arquivos.Conversores;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoMaster.Cnab240.Registros
{
    /// <summary>
    /// Segment P detail record, with due date, amount, discount and charges for one slip.
    /// FileHelpers writes fields in declaration order and their widths add up to 240. Because the
    /// fields are public and not properties, reordering them moves columns in the output. Monetary
    /// fields go through TwoDecimalsConverter in 15-character slots. The date fields typed as
    /// string (DataJuros, DataDesconto1) are not formatted by FileHelpers, so a caller must supply
    /// "ddMMyyyy" text or leave them null to get zero padding. Only the three DateTime fields are
    /// rendered with the ddMMyyyy converter.
    /// </summary>
    [FixedLengthRecord]
    public class BancoMasterCob240SegmentoP
    {
        // 001/003 - Identificação do Banco na Câmara Centralizadora
        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Banco;

        // 004/007 - Número do lote no arquivo
        [FieldFixedLength(4)]
        [FieldAlign(AlignMode.Right, '0')]
        public string LoteDeServico;

        // 008/008 - Preenchido com o código constante "3"
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoDeRegistro = "3";   // 008 - Caractere numérico "3". 1, 1

        // 009/013 - Número Nr. Seqüencial de Registro no lote atual, quando houver mais de um lote enviado no arquivo.
        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Right, '0')]
        public string SequencialRegistroLote;

        // 240/240 - Código do Segmento "P"
        [FieldFixedLength(1)]
        public string Segmento = "P";

        // 014/014 - Preencher com caracteres em branco
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos;

        // 015/016 - Preencher -> "99" Liquidar -> "02" Protestar -> "03" Reservado -> "01" Confirmar Título -> "31"
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string AcaoRemessa;

        // 017/022 - Código Agência B.Master (Apenas números; Sem o dígito verificador, completar preenchendo com zeros a esquerda)
        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Agencia;

        // 023/023 - Dígito verificador da Agência
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string AgenciaDigito;

        // 024/034 - Conta Corrente (Número da Conta Corrente somente este campo não veio, C.C com o digito verificador, completar preenchendo com zeros a esquerda)
        [FieldFixedLength(11)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Conta;

        // 035/035 - Dígito verificador da conta
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string ContaDigito;

        // 036/036 - Número da Conta Corrente somente este campo não veio, C.C com o digito verificador
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string DigitoAgenciaEConta;

        // 037/037 - Preencher com caracteres zeros
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Zero;

        // 038/040 - Preencher com caracteres numéricos "001"
        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string IdentificacaoDoProduto;

        // 041/045 - Preencher com caracteres zeros
        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Zeros;

        // 046/056 - Sem mascara acrescentando zeros a esquerda
        [FieldFixedLength(11)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NossoNumeroComDigito;

        // 057/057 - Preenchido com a letra "I"
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, ' ')]
        public string Carteira;

        // 058/058 - "2" — Cobrança eletrônica com papeleta em nossa emissão
        // "8" — Cobrança eletrônica com papeleta em emissão do cliente
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string FormaDeCadastramento;

        // 059/059 - Preenchido no formato alfanumérico
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string TipoDeDocumento;

        // 060/060 - Indicador de Emissão do Bloqueto
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string EmissaoBloqueto;

        // 061/061 - Indicador de Distribuição do Bloqueto
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string DistribuicaoBloqueto;

        // 062/076 - Mesmo conteúdo enviado no segmento "J" detalhe logo à cima
        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NumeroDocumento;

        // 077/084 - Formato (DDMMAAAA)
        [FieldFixedLength(8)]
        [FieldConverter(ConverterKind.Date, "ddMMyyyy")]
        public DateTime DataVencimento;

        // 085/099 - Valor calculado a partir do PU “15.2” Valor do título, com o preenchimento de zeros a esquerda
        [FieldFixedLength(15), FieldConverter(typeof(TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal ValorDoTitulo;

        // 100/105 - Deverão ser todos preenchidos com zeros a esquerda
        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string AgenciaCobranca;

        // 106/107 - Identificar o tipo do título "02"
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string EspecieTitulo;

        // 108/108 - Tipo de Aceite - Identificar "N"
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Aceito;

        // 109/116 - Formato (DDMMAAAA)
        [FieldFixedLength(8)]
        [FieldConverter(ConverterKind.Date, "ddMMyyyy")]
        public DateTime DataEmissao;

        // 117/117 - Código do Juros sendo preenchido com "3" = ISENTO
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '3')]
        public string CodigoJuros;

        // 118/125 - Não preencher; preencher com zeros
        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Right, '0')]
        public string DataJuros;

        // 126/140 - Não esquecer de checar o Campo "15.2" do nosso caderno de PU
        [FieldFixedLength(15)]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal JurosDia;

        // 141/141 - A = Cobra Desconto até a data limite DDMMAAAA
        // B = Cobra Desconto até a data limite DDMMAAAA e por extenso tipo ou percentual
        // 0 = Sem Desconto
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoDesconto1;

        // 142/149 - Formato DDMMAAAA
        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Right, '0')]
        public string DataDesconto1;

        // 150/164 - Não esquecer de checar o Campo "15.2" do nosso caderno de PU
        [FieldFixedLength(15)]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal ValorDesconto1;

        // 165/179 - Não esquecer de checar o Campo "15.2" do nosso caderno de PU
        [FieldFixedLength(15)]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal ValorIof;

        // 180/194 - Não esquecer de checar o Campo "15.2" do nosso caderno de PU
        [FieldFixedLength(15)]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal ValorAbatimento;

        // 195/219 - Valor máximo de 25 posições
        [FieldFixedLength(25)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string SeuNumero;

        // 220/220 - 1 = Protestar; Até o momento não é utilizado este campo, portanto, preenchido com Zero"0"
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoProtesto;

        // 221/222 - Dias para Protestar. Até o momento não é utilizado este campo, portanto, preenchido com Zero
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string DiasProtesto;

        // 223/223 - 1 = Baixar/Devolver; Após o vencimento 2 = Não Baixar/Devolver
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoBaixaDevolucao;

        // 224/226 - 60 dias do vencimento do título.
        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string DiasParaBaixaDevolucao;

        // 227/228 - Indicação do Tipo de Moeda, dever ser preenchido com "09" (REAIS)
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoMoeda;

        // 229/238 - Alfanumérico
        [FieldFixedLength(10)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroDoContrato;

        // 239/239 - Preencher com caracteres em branco
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos8;                                                                                                                                                                                                                                                                                                                                                                                                                                                                       
    }
}
