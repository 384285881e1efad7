/*
 * Describes the batch header line of a Cnab 240 payment file for the FileHelpers fixed-length
 * engine. Each public field takes a slice of the line in declaration order. The slice width comes
 * from its FieldFixedLength, so moving or adding a field shifts every later column. The widths add
 * up to 240 characters. Numeric-style fields are right-aligned and padded with zeros, so
 * LoteServico = 1 is written as "0001". Text fields are left-aligned and padded with spaces.
 * TipoRegistro and TipoOperacao start with defaults that are written unless the caller assigns
 * other values.
 */
using FileHelpers;
using MeldeVel.Infra.Tipos;

namespace MeldeVel.Infra.Arquivos.Pagamento.BancoVotorantim.Cnab240.Registro
{
    //-------------------------------------------------------//
    // Código de Registro do Lote                   : 1      //                
    // Código de Operação                           : C      //                   
    //-------------------------------------------------------//
    // Total Campos.Registro - 27
    /// <summary>
    /// Objeto Banco Votorantim Cnab 240 - Header de Lote
    /// </summary>
    [FixedLengthRecord()]
    public class Votorantim240oHeaderDeLote
    {

        /// <summary>
        /// Grupo <c>070</c>: Código do banco de Compensação
        /// Campo:<c>1</c>. Tamanho:<c>3</c>. Tipo:<c>Num</c>
        /// </summary>
        /// <category>Header</category>
        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoBancoCompensacao;


        /// <summary>
        /// Grupo <c>002</c>: Lote de Serviço
        /// Campo:<c>8</c>. Tamanho:<c>4</c>. Tipo:<c>Num</c>
        /// </summary>
        /// <category>Header</category>
        [FieldFixedLength(4)]
        [FieldAlign(AlignMode.Right, '0')]
        public int LoteServico;
        /// <summary> Grupo B0040: Número de Identificação do registro no lote	</summary>
        /// <remarks>
        /// <para>Valor fixo 1.</para>
        /// </remarks>
        [FieldFixedLength(1)]
        [CampoObrigatorio()]
        public string TipoRegistro = "1";
        /// <summary>
        /// One-character column placed right after TipoRegistro, at position 9 (3 + 4 + 1 = 8
        /// characters before it), with TipoServico following in columns 10–11. It has no
        /// FieldAlign, so the default "C" is written as it stands.
        /// </summary>
        [FieldFixedLength(1)]
        public string TipoOperacao = "C";


        /// <summary>
        /// Grupo <c>072</c>: Tipo de serviço
        /// Campo:<c>9</c>. Tamanho:<c>2</c>. Tipo:<c>Num</c>
        /// </summary>
        /// <category>Lote</category>
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public int TipoServico;


        /// <summary>
        /// Grupo <c>046</c>: Forma de lançamento
        /// Campo:<c>40</c>. Tamanho:<c>2</c>. Tipo:<c>Num</c>
        /// </summary>
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public int FormaLancamento;


        /// <summary>
        /// Grupo <c>047</c> : Número da versão de layout do lote
        /// Campo:<c>41</c>. Tamanho:<c>3</c>. Tipo:<c>Num</c>
        /// </summary>
        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string VersaoLayoutLote;


        /// <summary>
        /// Grupo <c>164</c> : Brancos
        /// Campo:<c>185</c>. Tamanho:<c>1</c>. Tipo:<c>Alfan</c>
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos;


        /// <summary>
        /// Grupo <c>050</c>: Tipo de Iscrição da Empresa
        /// Campo:<c>17</c>. Tamanho:<c>1</c>. Tipo:<c>Num</c>
        /// </summary>
        /// <category>Header</category>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoInscricaoEmpresa;


        /// <summary>
        /// Grupo <c>004</c>: Número de Inscrição da Empresa
        /// Campo:<c>4</c>. Tamanho:<c>14</c>. Tipo:<c>Num</c>
        /// </summary>
        /// <category>Header</category>
        [FieldFixedLength(14)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroInscricaoEmpresa; // CNPJ ou CPF


        /// <summary>
        /// Grupo <c>052</c>: Código do Convênio no Banco
        /// Campo:<c>44</c>. Tamanho:<c>20</c>. Tipo:<c>Alfan</c>
        /// </summary>
        /// <category>Header</category>
        [FieldFixedLength(20)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string CodigoConvenioBanco;


        /// <summary>
        /// Grupo <c>006</c>: Código da Agência
        /// Campo:<c>6</c>. Tamanho:<c>5</c>. Tipo:<c>Num</c>
        /// </summary>
        /// <category>Header</category>
        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoAgencia;


        /// <summary>
        /// Grupo <c>049</c>: Brancos
        /// Campo:<c>48</c>. Tamanho:<c>1</c>. Tipo:<c>Alfan</c>
        /// </summary>
        /// <category>Header</category>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos2;


        /// <summary>
        /// Grupo <c>008</c>: Número da Conta Corrente da empresa no Banco
        /// Campo:<c>8</c>. Tamanho:<c>12</c>. Tipo:<c>Num</c>
        /// </summary>
        /// <category>Header</category>
        [FieldFixedLength(12)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroContaCorrente;


        /// <summary>
        /// Grupo <c>009</c>: Dígito verificador da conta
        /// Campo:<c>9</c>. Tamanho:<c>1</c>. Tipo:<c>Alfan</c>
        /// </summary>
        /// <category>Header</category>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string DigitoVerificadorConta;


        /// <summary>
        /// Grupo <c>051</c> : Dígito verificador da ag/conta
        /// Campo:<c>21</c>. Tamanho:<c>1</c>. Tipo:<c>Alfan</c>
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string DigitoVerificadorAgenciaConta;


        /// <summary>
        /// Grupo <c>011</c>: Nome da Empresa
        /// Campo:<c>11</c>. Tamanho:<c>30</c>. Tipo:<c>Alfan</c>
        /// </summary>
        /// <category>Header</category>
        [FieldFixedLength(30)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NomeEmpresa;


        /// <summary>
        /// Grupo <c>074</c> : Mensagem
        /// Campo:<c>76</c>. Tamanho:<c>40</c>. Tipo:<c>Alfan</c>
        /// </summary>
        [FieldFixedLength(40)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Mensagem;


        /// <summary>
        /// Grupo <c>021</c> : Logradouro
        /// Campo:<c>21</c>. Tamanho:<c>30</c>. Tipo:<c>Alfan</c>
        /// </summary>
        [FieldFixedLength(30)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Endereco;


        /// <summary>
        /// Grupo <c>025</c> : Número local
        /// Campo:<c>25</c>. Tamanho:<c>5</c>. Tipo:<c>Num</c>
        /// </summary>
        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Numero;


        /// <summary>
        /// Grupo <c>085</c> : Complemento do endereço
        /// Campo:<c>22</c>. Tamanho:<c>15</c>. Tipo:<c>Alfan</c>
        /// </summary>
        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Complemento;


        /// <summary>
        /// Grupo <c>034</c> : Cidade
        /// Campo:<c>34</c>. Tamanho:<c>20</c>. Tipo:<c>Alfan</c>
        /// </summary>
        [FieldFixedLength(20)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Cidade;


        /// <summary>
        /// Grupo <c>182</c> : CEP
        /// Campo:<c>183</c>. Tamanho:<c>5</c>. Tipo:<c>Num</c>
        /// </summary>
        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Cep;

        /// <summary>
        /// Grupo <c>183</c> : Complemento CEP
        /// Campo:<c>184</c>. Tamanho:<c>3</c>. Tipo:<c>Num</c>
        /// </summary>
        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string ComplementoCep;


        /// <summary>
        /// Grupo <c>035</c> : Estado / Sigla
        /// Campo:<c>35</c>. Tamanho:<c>2</c>. Tipo:<c>Alfan</c>
        /// </summary>
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Estado;


        /// <summary> Grupo H0033: Brancos</summary>
        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos3;


        /// <summary>
        /// Grupo H0004: Ocorrências para retorno
        /// Campo:<c>17</c>. Tamanho:<c>10</c>. Tipo:<c>Alfan</c>
        /// </summary>
        [FieldFixedLength(10)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Ocorrencias;




    };
}
