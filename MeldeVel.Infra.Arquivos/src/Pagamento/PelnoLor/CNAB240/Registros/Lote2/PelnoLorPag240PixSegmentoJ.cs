using FileHelpers;
using MeldeVel.Infra.Arquivos.Conversores;
using System;

namespace MeldeVel.Infra.Arquivos.Pagamento.PelnoLor.CNAB240.Registros.Lote2
{
    /// <summary>
    /// Segment J detail record for bill (boleto) payments; declaration order is the output order.
    /// The widths add up to 240 positions (3+4+1+5+1+1+2+44+30+8+15+15+15+8+15+15+20+20+6+10+2).
    /// CodigoDeMoeda is declared last so that its default "09" lands in the final two positions.
    /// Inserting a field anywhere before it without shrinking another field pushes it past position
    /// 240. The four decimal amounts pass through TwoDecimalsConverter and are right-aligned and
    /// zero-filled to 15 positions each. The dates use the ddMMyyyy pattern, and since they are
    /// DateTime values an unset one is written as DateTime's default. QuantidadeDaMoeda is a
    /// string, zero-filled on the left, so the caller supplies the digits already formatted.
    /// Brancos and CodigosDasOcorrenciasParaRetorno are left-aligned with spaces, so a null value
    /// becomes blanks.
    /// </summary>
    [FixedLengthRecord()]
    public class PelnoLorPag240PixSegmentoJ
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
        public string CodigoDeSegmento = "J";

        /// <summary>
        ///Campo 6 do CNAB: 015-015 (6)
        ///Tamanho: 1
        ///Identifica o tipo de operação que está sendo realizada.
        /// Só um tipo de operação será permitida por linha de detalhe
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoDeMovimento;

        /// <summary>
        ///Campo 7 do CNAB: 016-017 (7)
        ///Tamanho: 2
        ///Código de Movimento 00 - Inclusão de registro detalhe liberado
        /// </summary>
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoDaInstrucaoParaMovimento;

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
        public string NomeDoCedente;

        /// <summary>
        ///Campo 10 do CNAB: 092-099 (10)
        ///Tamanho: 8
        /// Campo não tratado - Brancos
        /// </summary>
        [FieldFixedLength(8)]
        [FieldConverter(ConverterKind.Date, "ddMMyyyy")]
        public DateTime DataDoVencimento;

        /// <summary>
        ///Campo 11 do CNAB: 100-114 (11)
        ///Tamanho: 15
        /// Campo não tratado - Brancos
        /// </summary>
        [FieldFixedLength(15)]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal ValorNominalDoTitulo;

        /// <summary>
        ///Campo 12 do CNAB: 115-129 (12)
        ///Tamanho: 15
        /// Campo não tratado - Brancos
        /// </summary>
        [FieldFixedLength(15)]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal ValorDoDescontoMaisAbatimento;

        /// <summary>
        ///Campo 13 do CNAB: 130-144 (13)
        ///Tamanho: 15
        /// Campo não tratado - Brancos
        /// </summary>
        [FieldFixedLength(15)]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal ValorDaMoraMaisMulta;

        /// <summary>
        ///Campo 14 do CNAB: 145-152 (14)
        ///Tamanho: 8
        /// Campo não tratado - Brancos
        /// </summary>
        [FieldFixedLength(8)]
        [FieldConverter(ConverterKind.Date, "ddMMyyyy")]
        public DateTime DataDoPagamento;

        /// <summary>
        ///Campo 15 do CNAB: 153-167 (15)
        ///Tamanho: 15
        /// Campo não tratado - Brancos
        /// </summary>
        [FieldFixedLength(15)]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal ValorDoPagamento;

        /// <summary>
        ///Campo 16 do CNAB: 168-182 (16)
        ///Tamanho: 15
        /// Campo não tratado - Brancos
        /// </summary>
        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Right, '0')]
        public string QuantidadeDaMoeda;

        /// <summary>
        ///Campo 17 do CNAB: 183-202 (17)
        ///Tamanho: 20
        /// Campo não tratado - Brancos
        /// </summary>
        [FieldFixedLength(20)]
        public string NumeroDoDocumentoEmpresa;

        /// <summary>
        ///Campo 18 do CNAB: 203-222 (18)
        ///Tamanho: 20
        /// Campo não tratado - Brancos
        /// </summary>
        [FieldFixedLength(20)]
        public string NumeroDoDocumentoBanco;

        /// <summary>
        ///Campo 19 do CNAB: 223-228 (19)
        ///Tamanho: 6
        ///FEBRABAN - Brancos
        /// </summary>
        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos;

        /// <summary>
        ///Campo 20 do CNAB: 229-238 (20)
        ///Tamanho: 10
        /// Campo não tratado - Brancos.
        /// </summary>
        [FieldFixedLength(10)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string CodigosDasOcorrenciasParaRetorno;

        /// <summary>
        /// Campo 21 CNAB: 239-240 (21)
        /// Tamanho: 2
        /// Código da moeda
        /// </summary>
        [FieldFixedLength(2)]
        public string CodigoDeMoeda = "09";
    }
}
