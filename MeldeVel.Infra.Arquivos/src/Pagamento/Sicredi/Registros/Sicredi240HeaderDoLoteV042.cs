using FileHelpers;

namespace MeldeVel.Infra.Arquivos.Pagamento.Sicredi.Registros
{
    [FixedLengthRecord]
    public class Sicredi240HeaderDoLoteV042
    {
        /// <summary>
        /// Tamanho: 3 posicoes: 001 a 003
        /// </summary> 
        [FieldFixedLength(003)]
        [CampoObrigatorio]
        public string CodigoDoBanco = "748";

        /// <summary>
        /// Tamanho: 4 posicoes: 004 a 007
        /// código de serviço que identificará o arquivo e a operação.
        /// </summary> 
        [FieldFixedLength(004)]
        [FieldAlign(AlignMode.Right, '0')]
        public int CodigoDoLote;

        /// <summary>
        /// Tamanho: 1 posições: 008 a 008
        /// </summary> 
        [FieldFixedLength(001)]
        [CampoObrigatorio]
        public string TipoDeRegistro = "1";

        /// <summary>
        /// Tamanho: 1 posições: 009 a 009
        /// C= Credito
        /// D= Debito
        /// </summary> 
        [FieldFixedLength(001)]
        public string TipoDeOperacao = "C";

        /// <summary>
        /// Tamanho: 2 posicoes: 010 a 011
        /// </summary> 
        [FieldFixedLength(002)]
        [FieldAlign(AlignMode.Right, '0')]
        public int TipoDeServico;

        /// <summary>
        /// Tamanho: 2 posicoes: 012 a 013
        /// </summary> 
        [FieldFixedLength(002)]
        [FieldAlign(AlignMode.Right, '0')]
        public int FormaDePagamento;

        /// <summary>
        /// Tamanho: 3 posições: 014 a 016
        /// 042 Layout de Lote vigente
        /// </summary> 
        [FieldFixedLength(003)]
        [CampoObrigatorio]
        [FieldAlign(AlignMode.Right, '0')]
        public string LayoutDoLote = "042";

        /// <summary>
        /// Tamanho: 1 posições: 017 a 017
        /// Brancos
        /// </summary> 
        [FieldFixedLength(001)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos1;

        /// <summary>
        /// Tamanho: 1 posições: 018 a 018
        /// </summary> 
        [FieldFixedLength(001)]
        [CampoObrigatorio]
        public int TipoDaInscricaoDaEmpresa;

        /// <summary>
        /// Tamanho: 14 posições: 019 a 032
        /// </summary> 
        [FieldFixedLength(014)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroDaInscricaoDaEmpresa;

        /// <summary>
        /// Tamanho: 20 posições: 033 a 052
        /// </summary> 
        [FieldFixedLength(020)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string CodigoDoConvenio;

        /// <summary>
        /// Tamanho: 5 posicoes: 053 a 057
        /// </summary> 
        [FieldFixedLength(005)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Agencia;

        /// <summary>
        /// Tamanho: 1 posicoes: 058 a 058
        /// </summary> 
        [FieldFixedLength(001)]
        [FieldAlign(AlignMode.Right, ' ')]
        public string DigitoDaAgencia;

        /// <summary>
        /// Tamanho: 12 posicoes: 059 a 070
        /// </summary> 
        [FieldFixedLength(012)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Conta;

        /// <summary>
        /// Tamanho: 1 posicoes: 071 a 071
        /// </summary> 
        [FieldFixedLength(001)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string DigitoDaConta;

        /// <summary>
        /// Tamanho: 1 posicoes: 072 a 072
        /// </summary> 
        [FieldFixedLength(001)]
        [FieldAlign(AlignMode.Right, ' ')]
        public string DigitoAgenciaEConta;

        /// <summary>
        /// Tamanho: 30 posicoes: 073 a 102
        /// </summary> 
        [FieldFixedLength(030)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NomeDaEmpresa;

        /// <summary>
        /// Tamanho: 40 posicoes: 103 a 142
        /// </summary> 
        [FieldFixedLength(040)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Informacao1;

        /// <summary>
        /// Tamanho: 30 posicoes: 143 a 172
        /// </summary> 
        [FieldFixedLength(030)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string EnderecoDaEmpresa;

        /// <summary>
        /// Tamanho: 5 posicoes: 173 a 177
        /// </summary> 
        [FieldFixedLength(005)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Numero;

        /// <summary>
        /// Tamanho: 15 posicoes: 178 a 192
        /// </summary> 
        [FieldFixedLength(015)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Complemento;

        /// <summary>
        /// Tamanho: 20 posicoes: 193 a 212
        /// </summary> 
        [FieldFixedLength(020)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Cidade;

        /// <summary>
        /// Tamanho: 8 posicoes: 213 a 220
        /// </summary> 
        [FieldFixedLength(008)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Cep;

        /// <summary>
        /// Tamanho: 2 posicoes: 221 a 222
        /// </summary> 
        [FieldFixedLength(002)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Estado;

        /// <summary>
        /// Tamanho: 8 posicoes: 223 a 230
        /// </summary> 
        [FieldFixedLength(008)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos2;

        /// <summary>
        /// Tamanho: 10 posicoes: 231 a 240
        /// </summary> 
        [FieldFixedLength(010)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string OcorrenciasDeRetorno;
    }
}
