using FileHelpers;

namespace MeldeVel.Infra.Arquivos.Pagamento.PelnoLor.CNAB240.Registros.Lote4
{
    /// <summary>
    /// W1 detail record for Pix: FileHelpers writes the fields in declaration order, each padded to
    /// its fixed width, so moving or resizing a field shifts every field after it. The widths here
    /// add up to exactly 240 positions (3+4+1+5+1+1+1+80+80+2+6+2+14+16+9+2+1+2+10), and any width
    /// change must keep that total. Numeric-style fields are right-aligned and zero-filled, so a
    /// LoteDeServico of 7 is written as "0007". The two 80-position InformacaoComplementar fields
    /// are left-aligned with spaces, so text shorter than 80 gets trailing blanks; together they
    /// hold at most 160 characters of QR code text, and longer text must be split across them by
    /// the caller. DigitoDoLacreDoConectividadeSocial has no FieldAlign, so it takes FileHelpers'
    /// default left alignment with spaces. Null string fields come out as blanks or zeros according
    /// to each field's fill character.
    /// </summary>
    [FixedLengthRecord()]
    public class PelnoLorPag240PixSegmentoW1
    {
        /// <summary>
        ///Campo 1 do CNAB: 001-003 (1)
        ///Tamanho: 3
        ///Código do banco na compensação, igual a “001”.
        /// </summary>
        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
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
        [FieldAlign(AlignMode.Left, ' ')]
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
        [FieldAlign(AlignMode.Left, ' ')]
        public string CodigoDeSegmento = "W";

        /// <summary>
        ///Campo 6 do CNAB: 015-015 (6)
        ///Tamanho: 1
        /// Campo destinado a identificação do registro complementar (formato e tamanho) de forma posicional dentro do próprio registro.
        /// De acordo com os tipos de movimento (Dígito 8) ou códigos de instrução para o movimento (Dígito 9).
        /// Prevalece o DÍGITO 8 (POSIÇÃO 016).
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroSequencialDeRegistroComplementar;

        /// <summary>
        ///Campo 7 do CNAB: 016-016 (7)
        ///Tamanho: 1
        ///Tipo de informação que deve estar disponibilizada em registro complementar:
        ///Vazio – Sem registro complementar
        ///1 - QRCode
        ///2 - Informações de Comprovante de Vendas (CINCO linhas de 53 caracteres, para cada registro complementar).
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string IdentificaOUsoDasInformacoes;

        /// <summary>
        /// Campo 8 do CNAB: 017-096 (8)
        /// Tamanho: 80
        /// Pix Copia e Cola e Texto imagem para impressão
        /// </summary>
        [FieldFixedLength(80)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string InformacaoComplementar1;

        /// <summary>
        /// Campo 9 do CNAB: 097-176 (9)
        /// Tamanho: 80
        /// Pix Copia e Cola e Texto imagem para impressão
        /// </summary>
        [FieldFixedLength(80)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string InformacaoComplementar2;

        /// <summary>
        /// Campo 10 do CNAB: 177-178 (10)
        /// Tamanho: 2
        /// Tributos Informados - Vazio
        /// </summary>
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, ' ')]
        public string IdentificadorDeTributo;

        /// <summary>
        ///Campo 11 do CNAB: 179-184 (11)
        ///Tamanho: 6
        /// Tributos Informados - Vazio
        /// </summary>
        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, ' ')]
        public string CodigoDaReceitaDoTributo;

        /// <summary>
        ///Campo 12 do CNAB: 185-186 (12)
        ///Tamanho: 2
        /// Tributos Informados - Vazio
        /// </summary>
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoDeIdentificacaoDoContribuinte;

        /// <summary>
        ///Campo 13 do CNAB: 187-200 (13)
        ///Tamanho: 14
        /// Tributos Informados - Vazio
        /// </summary>
        [FieldFixedLength(14)]
        [FieldAlign(AlignMode.Right, '0')]
        public string IdentificacaoDoContribuinte;

        /// <summary>
        ///Campo 14 do CNAB: 201-216 (14)
        ///Tamanho: 16
        /// Tributos Informados - Vazio
        /// </summary>
        [FieldFixedLength(16)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CampoIdentificadorFgts;

        /// <summary>
        ///Campo 15 do CNAB: 217-225 (15)
        ///Tamanho: 9
        ///Campo não tratado - brancos.
        /// </summary>
        [FieldFixedLength(9)]
        [FieldAlign(AlignMode.Right, ' ')]
        public string LacreDoConectividadeSocial;

        /// <summary>
        ///Campo 16 do CNAB: 226-227 (16)
        ///Tamanho: 2
        /// Campo não tratado - brancos.
        /// </summary>
        [FieldFixedLength(2)]
        public string DigitoDoLacreDoConectividadeSocial;

        /// <summary>
        ///Campo 17 do CNAB: 228-228 (17)
        ///Tamanho: 1
        /// Campo de uso exclusivo do FEBRABAN / CNAB.
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, ' ')]
        public string UsoExclusivo;

        /// <summary>
        ///Campo 18 do CNAB: 229-230 (18)
        ///Tamanho: 2
        ///Campo não tratado - brancos.
        /// </summary>
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, ' ')]
        public string UsoExclusivo2;

        /// <summary>
        ///Campo 19 do CNAB: 231-240 (19)
        ///Tamanho: 10
        /// Campo não tratado - brancos.
        /// </summary>
        [FieldFixedLength(10)]
        [FieldAlign(AlignMode.Right, ' ')]
        public string CodigosDasOcorrenciasParaRetorno;
    }
}
