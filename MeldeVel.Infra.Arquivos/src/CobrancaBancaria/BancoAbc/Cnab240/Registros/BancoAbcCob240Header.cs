using System;
using FileHelpers;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoAbc.Cnab240.Registros
{
    /// <summary>
    /// File header record, one per file, 240 columns. FileHelpers reads the fields in declaration
    /// order, so the widths must keep adding up to 240 and no field may be reordered. Bank 246 plus
    /// batch 0000 plus record type 0 in columns 1-8 is what the reader's selector uses to pick this
    /// type. The default values on TipoDeRegistro, LayoutArquivo and Densidade only matter when a
    /// record is built in code. When reading, the file's contents replace them. DataGeracao is
    /// parsed as ddMMyyyy by the converter, so a blank or malformed date fails that line instead of
    /// yielding a default date. The reader copies DataGeracao and Banco from the first header into
    /// the account.
    /// </summary>
    [FixedLengthRecord]
    public class BancoAbcCob240Header
    {
        #region campos

     
        /// <summary>
        /// 001-003 003 N Código do Banco - o registro Header deve conter o número '246'. 
        /// </summary>
        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Banco;

        /// <summary>
        /// 004-007	4 N	Lote de serviço - o registro Header deve conter o número '0000'.
        /// </summary>
        [FieldFixedLength(4)]
        [FieldAlign(AlignMode.Right, '0')]
        public string LoteDeServico;

        /// <summary>
        /// 008-008 1 N Tipo de registro '0'.
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoDeRegistro = "0";

        /// <summary>
        /// 009-017 9 - Brancos.
        /// </summary>
        [FieldFixedLength(9)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos;

        /// <summary>
        /// 018-018 1 N Tipo de inscrição da empresa – ‘1’ = CPF ‘2’ = CGC/CNPJ.
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoInscricao;

        /// <summary>
        /// 019-032 14 N Número de inscrição da empresa, na Receita.Federal - CGC/CNPJ/CPF (conforme o tipo de inscrição).
        /// </summary>
        [FieldFixedLength(14)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroInscricao;

        /// <summary>
        /// 033-052	20 X	Código do convênio – o código do convênio é fornecido pelo Banco ABC Brasil.
        /// </summary>
        [FieldFixedLength(20)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string CodigoConvenio;

        /// <summary>
        /// 053-072	20 X	Brancos.
        /// </summary>
        [FieldFixedLength(20)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string CodigoConvenio2;

        /// <summary>
        /// 073-102	30 X	Nome da empresa – nome da empresa por extenso.
        /// </summary>
        [FieldFixedLength(30)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NomeDaEmpresa;

        /// <summary>
        /// 103-132	30 X	Nome do banco – o registro Header deve conter o nome por extenso do banco: ‘Banco ABC Brasil S.A.’. 
        /// </summary>
        [FieldFixedLength(30)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NomeDoBanco;

        /// <summary>
        /// 133-142	10 X	Brancos.
        /// </summary>
        [FieldFixedLength(10)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos2;

        /// <summary>
        /// 143-143	1 N	Código Remessa / Retorno – ‘1’ = Remessa (Cliente → Banco) ‘2’ = Retorno (Banco → Cliente).
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public int CodigoRemessaRetorno;

        /// <summary>
        /// 144-151	8 X	Data de geração do arquivo - formato DDMMAAAA.
        /// </summary>
        [FieldFixedLength(8)]
        [FieldConverter(ConverterKind.Date, "ddMMyyyy")]
        public DateTime DataGeracao;

        /// <summary>
        /// 152-157	6 N	Hora de geração do arquivo - formato HHMMSS.
        /// </summary>
        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string HoraGeracao;

        /// <summary>
        /// 158-163	6 N	Número seqüencial do arquivo - em cada troca de arquivo o número seqüencial será encrementado em um.
        /// </summary>
        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string SequencialArquivo;

        /// <summary>
        /// 164-183	20 X	Uso Exclusivo FEBRABAN/CNAB.
        /// </summary>
        [FieldFixedLength(20)]
        [FieldAlign(AlignMode.Right, ' ')]
        public string UsoDoBanco;

        /// <summary>
        /// 184-203	20 X	Uso Exclusivo FEBRABAN/CNAB.
        /// </summary>
        [FieldFixedLength(20)]
        [FieldAlign(AlignMode.Right, ' ')]
        public string UsoDaEmpresa;

        /// <summary>
        /// 204-232	29 X	Brancos.
        /// </summary>
        [FieldFixedLength(29)]
        [FieldAlign(AlignMode.Left,' ')]
        public string Brancos3;

        /// <summary>
        /// 233-235	3 N	Layout do Arquivo - versão do leiaute do arquivo – [para os arquivos utilizados neste manual o número será 040].
        /// </summary>
        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string LayoutArquivo = "040";

        /// <summary>
        /// 236-240	5 N	Densidade - densidade de gravação do arquivo.
        /// </summary>
        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Densidade = "01600";
        #endregion
    }
}
