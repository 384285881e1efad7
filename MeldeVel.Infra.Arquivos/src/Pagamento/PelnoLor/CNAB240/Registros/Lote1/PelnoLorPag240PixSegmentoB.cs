using FileHelpers;
using MeldeVel.Infra.Arquivos.Conversores;
using System;

namespace MeldeVel.Infra.Arquivos.Pagamento.PelnoLor.CNAB240.Registros.Lote1
{
    /// <summary>
    /// Segment B complement record with the payee's registration, address and boleto amounts;
    /// fields are written in declaration order and their widths add up to 240 positions
    /// (3+4+1+5+1+3+1+14+30+5+15+15+20+8+2+8+15+15+15+15+15+15+1+6+8). As with the other records,
    /// the order of the fields is the position map, independent of the summary ranges.
    /// TipoDeInscricaoDoFavorecido is an int in one position with no FieldAlign.
    /// NumeroDeInscricaoDoFavorecido is zero-filled to 14 positions, so an 11-digit CPF gets three
    /// leading zeros. Address fields, Cep and SiglaDoEstado have no FieldAlign, so they are
    /// left-aligned with spaces. The caller must supply the CEP as exactly the eight characters
    /// wanted. The five decimal amounts each pass through TwoDecimalsConverter into 15 zero-filled
    /// positions. DataDoVencimento uses ddMMyyyy and is always written as a date, even when unset.
    /// UsoExclusivo is zero-filled to six positions, so a null value is written as "000000".
    /// </summary>
    [FixedLengthRecord()]
    public class PelnoLorPag240PixSegmentoB
    {
        /// <summary>
        ///Campo 1 do CNAB: 001-003 (1)
        ///Tamanho: 3
        ///Código do banco na compensação, igual a "001".
        /// </summary>
        [FieldFixedLength(3)]
        [CampoObrigatorio()]
        public string CodigoDoBanco = "001";

        /// <summary>
        ///Campo 2 do CNAB: 004-007 (2)
        ///Tamanho: 4
        /// Número sequencial do lote dentro do arquivo onde registro se encontra.
        /// </summary>
        [FieldFixedLength(4)]
        [FieldAlign(AlignMode.Right, '0')]
        public int LoteDeServico;

        /// <summary>
        ///Campo 3 do CNAB: 008-008 (3)
        ///Tamanho: 1
        /// Código adotado pela FEBRABAN para identificar o tipo do “REGISTRO DETALHE” (segmento) – Igual a “3”.
        /// </summary>
        [FieldFixedLength(1)]
        [CampoObrigatorio()]
        public string TipoDoRegistro = "3";

        /// <summary>
        ///Campo 4 do CNAB: 009-013 (4)
        ///Tamanho: 5
        /// Sequencial do registro no lote.
        /// </summary>
        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Right, '0')]
        public int NumeroSequencialDoRegistroNoLote;

        /// <summary>
        ///Campo 5 do CNAB: 014-014 (5)
        ///Tamanho: 1  
        /// Código do registro detalhe igual a “B”.
        /// </summary>
        [FieldFixedLength(1)]
        [CampoObrigatorio()]
        public string CodigoDeSegmento = "B";

        /// <summary>
        ///Campo 6 do CNAB: 015-017 (6)
        ///Tamanho: 3
        ///Campo não tratado - brancos.
        /// </summary>
        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, ' ')]
        public string Brancos;

        /// <summary>
        ///Campo 7 do CNAB: 018-018 (7)
        ///Tamanho: 1
        /// Indicar o código referente ao tipo de inscrição do favorecido
        /// – Pessoa Física e Pessoa Jurídica.</para>
        /// Trabalhar com : 1 (CPF), 2 (CNPJ) 9 (Outros)
        /// </summary>
        [FieldFixedLength(1)]
        [CampoObrigatorio()]
        public int TipoDeInscricaoDoFavorecido;

        /// <summary>
        ///Campo 8 do CNAB: 019-032 (8)
        ///Tamanho: 14
        /// Informar o número de inscrição do favorecido de acordo com o código referente ao tipo de inscrição existente no campo 018-018.
        /// Número preenchido com zeros para DOC e TED CASO O FAVORECIDO SEJA PF.
        /// Caso seja conta com dígito, é necessário informar neste campo, para os casos tiver 02 digitos, precisar informar 02 zeros a esquerda.
        /// </summary>
        [FieldFixedLength(14)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroDeInscricaoDoFavorecido;

        /// <summary>
        ///Campo 9 do CNAB: 033-062 (9)
        ///Tamanho: 30
        /// Preenchimento e chave somente para Boleto.
        ///Endereço do favorecido para aviso de ocorrência no pagamento do boleto.
        /// </summary>
        [FieldFixedLength(30)]
        public string Endereco;

        /// <summary>
        ///Campo 10 do CNAB: 063-067 (10)
        ///Tamanho: 5
        /// Preenchimento obrigatório a partir de 7/11/2005.
        ///Número do local para correspondência caso exista (preenchido com zeros, quando não existir).
        /// /// </summary>
        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroDoLocal;

        /// <summary>
        ///Campo 11 do CNAB: 068-082 (11)
        ///Tamanho: 15
        /// Preenchimento obrigatório a partir de 7/11/2005.
        ///Complemento do endereço do favorecido do boleto, caso exista.
        /// </summary>
        [FieldFixedLength(15)]
        public string ComplementoDoLocal;

        /// <summary>
        ///Campo 12 do CNAB: 083-097 (12)
        ///Tamanho: 15
        /// Bairro do favorecido do boleto, caso exista
        /// </summary>
        [FieldFixedLength(15)]
        public string Bairro;

        /// <summary>
        ///Campo 13 do CNAB: 098-117 (13)
        ///Tamanho: 20
        /// Cidade do favorecido do boleto
        /// </summary>
        [FieldFixedLength(20)]
        public string Cidade;

        /// <summary>
        ///Campo 14 do CNAB: 118-125 (14)
        ///Tamanho: 8
        /// CEP do endereço do favorecido (Centro de processamento)
        /// </summary>
        [FieldFixedLength(8)]
        public string Cep;

        /// <summary>
        ///Campo 15 do CNAB: 127-128 (15)
        ///Tamanho: 2
        /// Sigla do estado no qual reside o favorecido
        /// </summary>
        [FieldFixedLength(2)]
        public string SiglaDoEstado;

        /// <summary>
        ///Campo 16 do CNAB: 129-136 (16)
        ///Tamanho: 8
        ///Obrigatório para pagamentos do tipo Boleto no formato (DDMMAAAA)
        /// </summary>
        [FieldFixedLength(8)]
        [FieldConverter(ConverterKind.Date, "ddMMyyyy")]
        public DateTime DataDoVencimento;

        /// <summary>
        ///Campo 17 do CNAB: 137-151 (17)
        ///Tamanho: 15
        /// VALOR_NOMINAL
        /// </summary>
        [FieldFixedLength(15)]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal ValorDoDocumento;

        /// <summary>
        ///Campo 18 do CNAB: 152-166 (18)
        ///Tamanho: 15
        /// Informar o valor do abatimento a ser concedido, caso exista.
        /// </summary>
        [FieldFixedLength(15)]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal ValorDoAbatimento;

        /// <summary>
        ///Campo 19 do CNAB: 167-181 (19)
        ///Tamanho: 15
        /// Informar o valor do desconto a ser concedido/gozo.
        /// Caso a posição do valor nominal bruto esteja em branco, será mantido o valor do campo nominal bruto informado no segmento “O’”.
        /// </summary>
        [FieldFixedLength(15)]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal ValorDoDesconto;

        /// <summary>
        ///Campo 20 do CNAB: 182-196 (20)
        ///Tamanho: 15
        /// Campo para informar o valor da mora conforme contrato ou estabelecido em lei.
        /// </summary>
        [FieldFixedLength(15)]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal ValorDaMora;

        /// <summary>
        ///Campo 21 do CNAB: 197-211 (21)
        ///Tamanho: 15
        /// Campo para informar o valor da multa conforme contrato ou estabelecido em lei.
        /// </summary>
        [FieldFixedLength(15)]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal ValorDaMulta;

        /// <summary>
        ///Campo 22 do CNAB: 212-226 (22)
        ///Tamanho: 15
        /// Campo único para código/documento de identificação do contribuinte, que deverá ser informado no campo sendo que:
        /// Para pagamentos com finalidade GPS, este campo corresponderá ao campo Identificador do contribuinte e 
        /// sua representação corresponderá a: Tipo do Identificador (Desl: 213-214) + Identificador do Contribuinte ( Dést: 215-226)
        /// </summary>
        [FieldFixedLength(15)]
        public string CodigoOuDocumentoDoFavorecido;

        /// <summary>
        ///Campo 23 do CNAB: 227-227 (23)
        ///Tamanho: 1
        /// Permitido estar em branco. (Posição do aviso: 230-230)
        /// Se houver irregularidade no pagamento efetuado, o banco notificará o favorecido:
        /// 0 – Não emitiu aviso, 6 – Via correio, 7 – via endereço eletrônico (E-mail)
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string AvisoAoFavorecido;

        /// <summary>
        ///Campo 24 do CNAB: 228-233 (24)
        ///Tamanho: 6
        /// Campo exclusivo para Governo. Observação: A partir de abril de 2006 o Governo do Estado de São Paulo passou a utilizar o campo código órgão na GR
        /// </summary>
        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string UsoExclusivo;

        /// <summary>
        ///Campo 25 do CNAB: 233-240 (25)
        ///Tamanho: 8
        /// Campo não tratado - brancos.
        /// </summary>
        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Right, ' ')]
        public string Brancos2;

    }
}
