using System;
using FileHelpers;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.FidcFromtis.CNAB444
{
    /// <summary>
    /// Header record of 444 characters, with widths totalling 444. The first field is "0", and the
    /// line ends with a six-digit record sequence. LiteralServico and NomeBanco have defaults
    /// padded with spaces to 15 columns. CodigoRemessaRetorno is an int in one column, so only 0 to
    /// 9 fit. Brancos2 fills the 299 columns from 139 to 437, and changing any earlier width has to
    /// be taken from it to keep 444. DataGravacao writes "ddMMyy".
    /// </summary>
    [FixedLengthRecord]
    public class FidcFromtisCob444Header
    {
        //01 - Identificação do Registro
        //Valor padrão “0"
        [FieldFixedLength(01)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoDeRegistro = "0";

        //02- Código de Remessa/Retorno
        //Roxo - Código de Remessa/Retorno
        [FieldFixedLength(01)]
        [FieldAlign(AlignMode.Right, '0')]
        public int CodigoRemessaRetorno;

        //Literal de Remessa
        [FieldFixedLength(07)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string LiteralRemessa;


        //03 - Literal de Serviço
        //Cinza – Literal de serviço padrão "COBRANÇA"
        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string LiteralServico = "COBRANCA";


        //04 - Código de serviço
        //Laranja – Código do serviço padrão “01”       
        [FieldFixedLength(02)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoServico;

        //05 - Código Originador
        //Amarelo – Código do    Parceiro Conforme CNAB    FORTIS 400 - CEF
        [FieldFixedLength(20)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoOriginador;


        //06 - Nome Originador
        //Cinza – Razão Social Originador
        [FieldFixedLength(30)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NomeOriginador;


        //07 - Nº do Banco
        //Cinza – Nº do Banco (001 – Banco do Brasil)
        [FieldFixedLength(03)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroBanco;


        //08 - Nome do Banco
        //Cinza – Nome do Banco por extenso
        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NomeBanco = "FROMTIS";


        //09 - Data de Gravação
        //Cinza – Data de Efetivação da Remessa
        [FieldFixedLength(06)]
        [FieldConverter(ConverterKind.Date, "ddMMyy")]
        public DateTime DataGravacao;


        //10 - Brancos
        //Grafite – Brancos
        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos;


        //11 - Identificação sistema
        //Verde - Identificação sistema Meldevel
        [FieldFixedLength(02)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string IdentificacaoSistema;


        //12 - Nº Sequêncial Arquivo
        //Cinza – Nº Sequencial (NOS.)
        [FieldFixedLength(7)]
        [FieldAlign(AlignMode.Right, '0')]
        public string SequencialArquivo;


        //13 - Código de Compensado
        //Cinza – Código de Compensado do BB (001 – Banco do Brasil)
        [FieldFixedLength(03)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroBancoCedente;


        //14 -  Agência Mantenedora
        //Cinza – Agência (4 dígitos e 1 dígito verificador)
        [FieldFixedLength(05)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroAgenciaBanco;

        //15 - Dígito Agência Mantenedora
        //Cinza – Dígito da Agência (1 dígito)
        [FieldFixedLength(01)]
        [FieldAlign(AlignMode.Right, '0')]
        public string DigitoAgenciaBanco;

        //16 - Número Conta
        //Cinza – Conta do BB do Beneficiario (12 dígitos)
        [FieldFixedLength(12)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroContaCorrente;

        //17 - Dígito da Conta
        //Cinza – Dígito da Conta do BB (1 dígito)
        [FieldFixedLength(01)]
        [FieldAlign(AlignMode.Right, '0')]
        public string DigitoContaCorrente;


        //18 - Brancos 2
        //Cinza – Brancos
        [FieldFixedLength(299)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos2;

        //19 – Nº Sequencial de Registro
        //Cinza – Nº Sequencial de Registro (NSR – Todos os arquivos começam com 000001)
        [FieldFixedLength(06)]
        [FieldAlign(AlignMode.Right, '0')]
        public string SequencialRegistro;
    }
}
