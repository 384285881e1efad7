using FileHelpers;
using System;

namespace MeldeVel.Infra.Arquivos.Pagamento.Banrisul.CNAB240.Registros
{
    //Documento de referencia - Layout Arquivo Remessa e Retorno para Cobrança v131
    [FixedLengthRecordAttribute()]
    public class BanriSulPag240PixHeaderArquivo
    {
        #region Campos

        /*Header do Arquivo - Número: 1             Nome: Header do arquivo
        - Pos. 001 a 003	Código do Banco 041
        - Pos. 004 a 007	Lote de Serviço 0000
        - Pos. 008 a 008	Tipo de Registro 0
        - Pos. 009 a 017	Uso Exclusivo Caractere Brancos
        - Pos. 018 a 018	Tipo de Inscrição da Empresa
        - Pos. 019 a 032	Número de Inscrição da Empresa
        - Pos. 033 a 038	Código do convênio no Banco
        - Pos. 039 a 052 Campo de uso exclusivo da Empresa
                    CAMPOS QUANDO O CONVÊNIO FOR 
                            CORPORATE(064818)
           Pos. 039 a 041 = Caractere Brancos 
           Pos. 042 a 046 = Número identificador do contrato de crédito 
           Pos. 047 a 052 = Caractere Brancos
        - Pos. 053 a 057	Agência mantenedora da conta
        - Pos. 058 a 058	Zeros
        - Pos. 059 a 061	Zeros
        - Pos. 062 a 070	Número da Conta Corrente
        - Pos. 071 a 071	Dígito da conta
        - Pos. 072 a 072	Zeros
        - Pos. 073 a 102	Nome da Empresa
        - Pos. 103 a 132	Brancos - SEMPRE CONTER A LETRA "B"
        - Pos. 133 a 142	Brancos
        - Pos. 143 a 143	Código da Remessa/Retorno
        - Pos. 144 a 151	Data de Geração do Arquivo
        - Pos. 152 a 157	Hora de Geração do Arquivo
        - Pos. 158 a 163	*SERVICO DE PIX -* Único: 000001 PIX: Número Sequencial do arquivo no Cliente
        - Pos. 164 a 166	Número da Versão do Layout do Arquivo 087
        - Pos. 167 a 171 Densidade da Gravação do Arquivo
        - Pos. 172 a 240	Reservado(Uso Banco) Brancos(4 posições) Ocorrência(10 posições) Reservado - Uso da empresa(20 posições) Brancos(29)*/

        [FieldFixedLength(3), CampoObrigatorio]
        public string CodigoDoBanco = "041";

        /// <summary>
        /// Fields are written and read in declaration order, and the widths add up to 240 columns,
        /// so moving, adding or resizing a field shifts every later column. Right alignment with
        /// '0' pads on the left, so 1 becomes "0001".
        /// </summary>
        [FieldFixedLength(4), CampoObrigatorio, FieldAlign(AlignMode.Right, '0')]
        public string LoteDeServico;

        /// <summary>
        /// A fixed "0" marks this line as the file header when records are told apart on read.
        /// </summary>
        [FieldFixedLength(1), CampoObrigatorio]
        public string TipoDeRegistro = "0";

        [FieldFixedLength(9), FieldAlign(AlignMode.Right, ' ')]
        public string Branco;

        /// <summary>
        /// This is a one-column integer, so only values 0 to 9 fit the slot.
        /// </summary>
        [FieldFixedLength(1), CampoObrigatorio]
        public Int32 TipoDeInscricaoDaEmpresa;

        [FieldFixedLength(14), CampoObrigatorio, FieldAlign(AlignMode.Right, '0')]
        public string NumeroInscricaoDaEmpresa;

        [FieldFixedLength(6), CampoObrigatorio, FieldAlign(AlignMode.Right, '0')]
        public string CodigoDoConvenioNoBanco;

        /// <summary>
        /// Together with the 6-column agreement code this covers columns 039 to 052. For the
        /// corporate agreement, the block comment says the contract number sits inside this span,
        /// at 042 to 046.
        /// </summary>
        [FieldFixedLength(14), FieldAlign(AlignMode.Right, ' ')]
        public string Brancos1;

        [FieldFixedLength(5), CampoObrigatorio, FieldAlign(AlignMode.Right, '0')]
        public string AgênciaMantenedoraDaConta;

        [FieldFixedLength(1), FieldAlign(AlignMode.Right, '0')]
        public string Zero;

        [FieldFixedLength(3), FieldAlign(AlignMode.Right, '0')]
        public string Zeros;

        [FieldFixedLength(9), FieldAlign(AlignMode.Right, '0')]
        public string NumeroDaContaCorrente;

        [FieldFixedLength(1), FieldAlign(AlignMode.Right, '0')]
        public string DigitoDaConta;

        [FieldFixedLength(1), FieldAlign(AlignMode.Right, '0')]
        public string Zero1;

        /// <summary>
        /// This field is 30 wide, so the company name must fit in 30 columns.
        /// </summary>
        [FieldFixedLength(30), CampoObrigatorio]
        public string NomeDaEmpresa;

        /// <summary>
        /// These 30 columns are positions 103 to 132, the span the block comment reserves.
        /// </summary>
        [FieldFixedLength(30), CampoObrigatorio]
        public string NomeDoBanco = "BANCO BANRISUL";

        [FieldFixedLength(10), FieldAlign(AlignMode.Right, ' ')]
        public string Brancos2;

        [FieldFixedLength(1), CampoObrigatorio]
        public Int32 CodigoDaRemessaOuRetorno;

        /// <summary>
        /// The date and the time are separate columns. Each carries only its own format's parts, so
        /// the date field drops the time of day and the time field drops the date.
        /// </summary>
        [FieldFixedLength(8), CampoObrigatorio, FieldConverter(ConverterKind.Date, "ddMMyyyy")]
        public DateTime DataDeGeracaoArquivo;

        [FieldFixedLength(6), CampoObrigatorio, FieldConverter(ConverterKind.Date, "HHmmss")]
        public DateTime HoraDeGeracaoArquivo;

        /// <summary>
        /// This value fills positions 158 to 163. The block comment gives 000001 for the single
        /// service and a client-side sequence for PIX.
        /// </summary>
        [FieldFixedLength(6), FieldAlign(AlignMode.Right, '0')]
        public Int32 NumeroSequencialDoArquivo;

        [FieldFixedLength(3), FieldAlign(AlignMode.Right, '0')]
        public string NumeroDaVersaoDoLayout = "087";

        [FieldFixedLength(5), FieldAlign(AlignMode.Right, '0')]
        public string DensidadeDaGravacaoDoArquivo;

        /// <summary>
        /// The 9-, 1-, 10-, 20- and 29-column fields together make up the reserved block 172 to
        /// 240. Widths are 9+1+10+20+29 = 69.
        /// </summary>
        [FieldFixedLength(9), FieldAlign(AlignMode.Right, ' ')]
        public string Mensagem;

        [FieldFixedLength(1), FieldAlign(AlignMode.Right, ' ')]
        public string Bramcos;

        [FieldFixedLength(10), FieldAlign(AlignMode.Right, ' ')]
        public string Ocorrencia;

        [FieldFixedLength(20), FieldAlign(AlignMode.Right, ' ')]
        public string UsoReservadoDaEmpresa;

        [FieldFixedLength(29), FieldAlign(AlignMode.Right, ' ')]
        public string Brancos3;
        #endregion Campos
    }
}
