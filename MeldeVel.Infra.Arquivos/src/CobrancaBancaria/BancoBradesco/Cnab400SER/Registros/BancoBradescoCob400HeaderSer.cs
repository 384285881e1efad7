using FileHelpers;
using MeldeVel.Infra.Arquivos.Conversores;
using System;


namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoBradesco.Cnab400SER.Registros
{
    /// <summary>
    /// Field widths sum to 400. Brancos4 (277) absorbs the remainder, so resize it whenever
    /// another field changes.
    /// </summary>
    [FixedLengthRecord(FileHelpers.FixedMode.ExactLength)]
    public class BancoBradescoCob400HeaderSer
    {
        /// <summary>
        /// ‘0’ Identificação de header de arquivo
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoDeRegistro = "0";

        //Uso da empresa:
        /// <summary>
        /// Operação Remessa
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public int Operacao;

        //Uso da empresa:
        /// <summary>
        /// Literal Remessa com 7 posições
        /// </summary>
        [FieldFixedLength(7)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string LiteralRemessa;

        //Uso da empresa:
        /// <summary>
        /// Código de serviço com 2 posições
        /// </summary>
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoDeServico;

        //Uso da empresa:
        /// <summary>
        /// Literal de serviço com 15 posições
        /// </summary>
        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string LiteralServico;

        /// <summary>
        /// Código do convênio com bradesco
        /// </summary>
        [FieldFixedLength(20)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Convenio;

        //Uso da empresa:
        /// <summary>
        /// Nome da Empresa com 30 posições
        /// </summary>
        [FieldFixedLength(30)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NomeDaEmpresa;

        /// <summary>
        /// Número do Bradesco na câmara de compensação = ‘237’
        /// </summary>
        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Banco;

        /// <summary>
        /// Nome do Banco por extenso = ‘BANCO BRADESCO’
        /// </summary>
        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NomeDoBanco;

        /// <summary>
        /// Data de geração do arquivo
        /// </summary>   
        [FieldFixedLength(6)]
        [FieldConverter(ConverterKind.Date, "ddMMyy")]
        public DateTime DataGeracao;

        /// <summary>
        /// Brancos com 8 posições
        /// </summary>
        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos3;

        /// <summary>
        /// Após contratar o serviço para tratamento do campo, 
        /// constará nesta posição a literal MX – o qual, nas 
        /// transmissões de arquivos via VAN´s, a IBM fará a 
        /// tradução e irá gerar os arquivos com as extensões conforme informado abaixo:
        /// “MX” – Translation MX (sem tradução) Ext: REM/RET;
        /// “MG” – Translation MAILING Ext: 400/RET400; 
        /// “XLL” – Translation BOLETO AUTOMÁTICO Ext: LL/LLX;
        /// “DF” – Translation FBL Ext: TXT/.DF;
        /// “DW” – Translation PROTESTO Ext: TXT/TReg00.
        /// Obs.: Essa identificação é importante para 
        /// a definição dos arquivos na hora da transmissão dos 
        /// dados via VAN´s onde as extensões são fundamentais para 
        /// a devida tradução de cada arquivo.
        /// </summary>
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string IdentificacaoDoSistema = "MX";

        /// <summary>
        /// Número da remessa gerado pela empresa
        /// Se houver mais de uma remessa no mesmo dia, 
        /// acrescente sempre o número em sequência.
        /// </summary>
        [FieldFixedLength(7)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroDaRemessa;

        /// <summary>
        /// Brancos
        /// </summary>
        [FieldFixedLength(277)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos4;

        /// <summary>
        /// Número sequencial do registro no arquivo
        /// (O único e sequencial no arquivo, números não 
        /// necessariamente seguidos, sendo o primeiro 
        /// ‘000001’).
        /// </summary>
        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string SequencialArquivo;
    }
}
