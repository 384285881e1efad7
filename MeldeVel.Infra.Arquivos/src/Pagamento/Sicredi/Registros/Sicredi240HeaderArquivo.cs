using FileHelpers;
using System;

namespace MeldeVel.Infra.Arquivos.Pagamento.Sicredi.Registros
{
    [FixedLengthRecord]
    public class Sicredi240HeaderArquivo
    {
        /// <summary>
        /// Tamanho: 3 posicoes: 000 a 002
        /// </summary> 
        [FieldFixedLength(003)]
        [CampoObrigatorio]
        public string CodigoDoBanco = "748";

        /// <summary>
        /// Tamanho: 4 posicoes: 003 a 006
        /// Ser preenchido com '0000"
        /// </summary> 
        [FieldFixedLength(004)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoDoLote;

        /// <summary>
        /// Tamanho: 1 posições: 007 a 007
        /// "0'
        /// </summary> 
        [FieldFixedLength(001)]
        [CampoObrigatorio]
        public string TipoDeRegistro = "0";

        /// <summary>
        /// Tamanho: 9 posições: 008 a 016
        /// Brancos
        /// </summary> 
        [FieldFixedLength(009)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos1;

        /// <summary>
        /// Tamanho: 1 posicoes: 017 a 017
        /// CPF = 1, CNPJ = 2
        /// </summary> 
        [FieldFixedLength(001)]
        [CampoObrigatorio]
        public int TipoDaInscricaoDaEmpresa;

        /// <summary>
        /// Tamanho: 14 posicoes: 018 a 031
        /// </summary> 
        [FieldFixedLength(014)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroDaInscricaoDaEmpresa;

        /// <summary>
        /// Tamanho: 20 posicoes: 032 a 051
        /// </summary> 
        [FieldFixedLength(020)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string CodigoDoConvenio;

        /// <summary>
        /// Tamanho: 5 posicoes: 052 a 056
        /// </summary> 
        [FieldFixedLength(005)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Agencia;

        /// <summary>
        /// Tamanho: 1 posicoes: 057 a 057
        /// </summary> 
        [FieldFixedLength(001)]
        [FieldAlign(AlignMode.Right, ' ')]
        public string DigitoDaAgencia;

        /// <summary>
        /// Tamanho: 12 posicoes: 058 a 069
        /// </summary> 
        [FieldFixedLength(012)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Conta;

        /// <summary>
        /// (CCCC C = Conta Corrente;
        /// CCCCP =  Conta Poupança)
        /// </summary> 
        [FieldFixedLength(001)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string DigitoDaConta;

        /// <summary>
        /// Tamanho: 1 posicoes: 071 a 071
        /// </summary> 
        [FieldFixedLength(001)]
        [FieldAlign(AlignMode.Right, ' ')]
        public string DigitoAgenciaEConta;

        /// <summary>
        /// Tamanho: 30 posicoes: 072 a 101
        /// </summary> 
        [FieldFixedLength(030)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NomeDaEmpresa;

        /// <summary>
        /// Tamanho: 30 posicoes: 102 a 131
        /// </summary> 
        [FieldFixedLength(030)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NomeDoBanco = "SICREDI";

        /// <summary>
        /// Tamanho: 10 posicoes: 132 a 141
        /// </summary> 
        [FieldFixedLength(010)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos2;

        /// <summary>
        /// Tamanho: 1 posicoes: 142 a 142
        /// </summary> 
        [FieldFixedLength(001)]
        public int CodigoDoArquivoRemessaRetorno;

        /// <summary>
        /// Tamanho: 8 posicoes: 143 a 150
        /// DDMMAAAA
        /// </summary> 
        [FieldFixedLength(008)]
        [FieldConverter(ConverterKind.Date, "ddMMyyyy")]
        public DateTime DataDeGeracao;

        /// <summary>
        /// Tamanho: 6 posicoes: 151 a 156
        /// </summary> 
        [FieldFixedLength(006)]
        [FieldAlign(AlignMode.Right, '0')]
        public string HoraDaGeracao;

        /// <summary>
        /// Tamanho: 6 posicoes: De 157 A 162
        /// </summary>       
        [FieldFixedLength(006)]
        [FieldAlign(AlignMode.Right, '0')]
        public string SequenciaNsa;

        /// <summary>
        /// Tamanho: 5 posicoes: 163 a 167
        /// </summary> 
        [FieldFixedLength(005)]
        [FieldAlign(AlignMode.Right, '0')]
        public string DesidadeDoArquivo;

        /// <summary>
        /// Tamanho: 20 posicoes: 168 a 187
        /// </summary> 
        [FieldFixedLength(020)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string ResevadoBanco;

        /// <summary>
        /// Tamanho: 20 posicoes: 188 a 207
        /// </summary> 
        [FieldFixedLength(020)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string ReservadoEmpresa;

        /// <summary>
        /// Tamanho: 29 posicoes: 208 a 236
        /// </summary> 
        [FieldFixedLength(029)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos7;

        /// <summary>
        /// Tamanho: 3 posicoes: 237 a 239
        /// </summary> 
        [FieldFixedLength(003)]
        [FieldAlign(AlignMode.Right, '0')]
        public string LayoutDoArquivo = "082";
    }
}
