using FileHelpers;
using MeldeVel.Infra.Arquivos.Conversores;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoCCB.Cnab400.Registros.Retorno
{
    /// <summary>
    /// Fixed-width header record of a return file, parsed field by field in declaration order, so
    /// reordering or resizing fields shifts every later position. ExactLength makes a line of any
    /// other length fail to parse.
    /// </summary>
    [FixedLengthRecord(FixedMode.ExactLength)]
    public class BancoCCBCob400HeaderRetorno
    {
        /// <summary>
        ///     Código do Registro - Tipo 0
        ///     Tamanho: 01 / Posicao 001 ate 001
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoDeRegistro = "0";

        /// <summary>
        ///     Código do registro
        ///     Tamanho: 01 / Posicao 002 ate 002
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public int IdentificacaoRetorno;

        /// <summary>
        ///     1 RETORNO
        ///     7 LITERAL DE RETORNO
        ///     Tamanho: 07 / Posicao 003 ate 009
        /// </summary>
        [FieldFixedLength(7)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string LiteralRetorno;

        /// <summary>
        ///     1 01 – COBRANÇA
        ///     Tamanho: 02 / Posicao 010 ate 011
        /// </summary>
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public int TipoDeServico;

        /// <summary>
        ///     1 COBRANÇA
        ///     15 LITERAL DE COBRANÇA
        ///     Tamanho: 15 / Posicao 012 ate 026
        /// </summary>
        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string LiteralServico;

        /// <summary>
        ///     2. Preencher informando: "000000"
        ///     10 CÓDIGO DA EMPRESA
        ///     Tamanho: 10 / Posicao 027 ate 036
        /// </summary>
        [FieldFixedLength(10)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoEmpresa;

        /// <summary>
        ///     Brancos
        ///     Tamanho: 07 / Posicao 037 ate 043
        /// </summary>
        [FieldFixedLength(7)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Brancos1;

        /// <summary>
        ///     3 INFORMAR COM ZEROS:
        ///     Tamanho: 03 / Posicao 044 ate 046
        /// </summary>
        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoAgencia;

        /// <summary>
        ///     30 NOME DA EMPRESA
        ///     Tamanho: 30 / Posicao 047 ate 076
        /// </summary>
        [FieldFixedLength(30)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NomeDaEmpresa;

        /// <summary>
        ///     Código do Banco
        ///     Tamanho: 03 / Posicao 077 ate 079
        /// </summary>
        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoBanco;

        /// <summary>
        ///     4 BANCO CENTRAL
        ///     15 LITERAL
        ///     Tamanho: 15 / Posicao 080 ate 094
        /// </summary>
        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NomeDoBanco;

        /// <summary>
        ///     6 DATA DA GRAVAÇÃO
        ///     Tamanho: 06 / Posicao 095 ate 100
        /// </summary>
        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string DataGeracao;

        /// <summary>
        ///     Para crédito ="31600" fixo
        ///     Tamanho: 5 / Posicao 101 ate 105
        /// </summary>
        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Densidade;

        /// <summary>
        ///     “DEN”fixo
        ///     Tamanho: 03 / Posicao 106 ate 108
        /// </summary>
        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string LiteralDensidade;

        /// <summary>
        ///     7 NÚMERO DA REMESSA
        ///     7 NÚMERO DO PROCESSAMENTO
        ///     Tamanho: 07 / Posicao 109 ate 115
        /// </summary>
        [FieldFixedLength(7)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroProcessamento;

        /// <summary>
        ///     Brancos
        ///     Tamanho: 279 / Posicao 116 ate 394.
        /// </summary>
        [FieldFixedLength(279)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos2;

        /// <summary>
        ///     00001 (sequencia do arquivo)
        ///     6 NÚMERO SEQÜENCIAL
        ///     Tamanho: 06 / Posicao 395 ate 400
        /// </summary>
        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string SequencialRegistro;
    }
}
