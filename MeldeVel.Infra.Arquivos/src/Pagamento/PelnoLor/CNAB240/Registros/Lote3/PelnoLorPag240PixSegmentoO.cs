using FileHelpers;
using MeldeVel.Infra.Arquivos.Conversores;
using System;

namespace MeldeVel.Infra.Arquivos.Pagamento.PelnoLor.CNAB240.Registros.Lote3
{
    /// <summary>
    /// Segment O detail record for barcode payments, written field by field in declaration order;
    /// the widths add up to 240 positions (3+4+1+5+1+1+2+44+30+8+8+15+20+20+68+10). The two
    /// DateTime fields use the ddMMyyyy pattern, so each takes exactly the eight positions
    /// declared. Because they are value types they always hold a date, and an unset field is
    /// written as DateTime's default rather than blanks. ValorDoPagamento is right-aligned and
    /// zero-filled within 15 positions after passing through TwoDecimalsConverter. CodigoDeBarras,
    /// NomeDaConcessionariaOuOrgaoPublico and the document-number fields carry no FieldAlign, so
    /// they are left-aligned and space-filled by default. TipoDeMovimento is an int, so only a
    /// single digit (0 to 9) fits its one position. Segmento is fixed at "O", and changing it
    /// changes which record type the line represents.
    /// </summary>
    [FixedLengthRecord()]
    public class PelnoLorPag240PixSegmentoO
    {
        /// <summary>
        ///Campo 1 do CNAB: 001-003 (1)
        ///Tamanho: 3
        ///Código do banco na compensação, igual a “001”.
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
        public string TipoDeRegistro = "3";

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
        /// De uso exclusivo do SOLICITANTE, com a finalidade de complementar a identificação do “Segmento” do registro.
        /// </summary>
        [FieldFixedLength(1)]
        [CampoObrigatorio()]
        public string Segmento = "O";

        /// <summary>
        ///Campo 6 do CNAB: 015-015 (6)
        ///Tamanho: 1
        ///Identifica o tipo de operação que está sendo realizada.
        /// Só um tipo de operação será permitida por linha de detalhe
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        [CampoObrigatorio()]
        public int TipoDeMovimento;

        /// <summary>
        ///Campo 7 do CNAB: 016-017 (7)
        ///Tamanho: 2
        ///Código de Movimento 00 - Inclusão de registro detalhe liberado
        /// </summary>
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoDaInstrucaoDeMovimento;

        /// <summary>
        ///Campo 8 do CNAB: 018-061 (8)
        ///Tamanho: 44
        ///Altura fixa 1cm, largura máxima 10 cm.
        ///Código de Barras para pesquisa.
        /// </summary>
        [FieldFixedLength(44)]
        public string CodigoDeBarras;

        /// <summary>
        ///Campo 9 do CNAB: 062-091 (9)
        ///Tamanho: 30
        /// Campo não tratado - brancos.
        /// </summary>
        [FieldFixedLength(30)]
        public string NomeDaConcessionariaOuOrgaoPublico;

        /// <summary>
        ///Campo 10 do CNAB: 092-099 (10)
        ///Tamanho: 8
        /// Campo não tratado - Brancos
        /// </summary>
        [FieldFixedLength(8)]
        [FieldConverter(ConverterKind.Date, "ddMMyyyy")]
        public DateTime DataDoVencimento;

        /// <summary>
        ///Campo 11 do CNAB: 100-107 (11)
        ///Tamanho: 8
        /// Campo não tratado - Brancos
        /// </summary>
        [FieldFixedLength(8)]
        [FieldConverter(ConverterKind.Date, "ddMMyyyy")]
        public DateTime DataDoPagamento;

        /// <summary>
        ///Campo 12 do CNAB: 108-122 (12)
        ///Tamanho: 15
        /// Campo não tratado - Brancos
        /// </summary>
        [FieldFixedLength(15)]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal ValorDoPagamento;

        /// <summary>
        ///Campo 13 do CNAB: 123-142 (13)
        ///Tamanho: 20
        /// Número do Documento da Empresa.
        /// </summary>
        [FieldFixedLength(20)]
        public string NumeroDoDocumentoEmpresa;

        /// <summary>
        ///Campo 14 do CNAB: 143-162 (14)
        ///Tamanho: 20
        /// Número do Documento atribuido pelo Banco.
        /// </summary>
        [FieldFixedLength(20)]
        public string NumeroDoDocumentoBanco;

        /// <summary>
        ///Campo 15 do CNAB: 163-230 (15)
        ///Tamanho: 68
        ///FEBRABAN - Brancos
        /// </summary>
        [FieldFixedLength(68)]
        [FieldAlign(AlignMode.Right, ' ')]
        public string Brancos;

        /// <summary>
        ///Campo 16 do CNAB: 231-240 (16)
        ///Tamanho: 10
        /// Campo não tratado - Brancos.
        /// </summary>
        [FieldFixedLength(10)]
        [FieldAlign(AlignMode.Right, ' ')]
        public string CodigosDasOcorrenciasParaRetorno;
    }
}
