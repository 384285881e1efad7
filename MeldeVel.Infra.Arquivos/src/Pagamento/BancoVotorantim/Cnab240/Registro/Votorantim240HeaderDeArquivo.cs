using FileHelpers;
using System;
using MeldeVel.Infra.Tipos;

namespace MeldeVel.Infra.Arquivos.Pagamento.BancoVotorantim.Cnab240.Registro
{
    //---------------------------------------------------//
    // Código de Registro do Arquivo                : 0  //             
    //---------------------------------------------------//
    // Total Campos.Registro - 24
    /// <summary>
    /// Objeto Banco Votorantim Cnab 240 - Header
    /// </summary>
    [FixedLengthRecord()]
    public class Votorantim240HeaderDeArquivo
    {

        /// <summary>
        /// Grupo <c>001</c>: Código do banco de Compensação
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
        public string LoteServico;
        /// <summary> Grupo <c>B0040</c> : Número de Identificação do registro no lote	</summary>
        /// <remarks>
        /// <para>Valor fixo ‘0’.</para>
        /// </remarks>
        [FieldFixedLength(1)]
        [CampoObrigatorio()]
        public string TipoRegistro = "0";


        /// <summary>
        /// Grupo <c>048</c>: Brancos
        /// Campo:<c>42</c>. Tamanho:<c>9</c>. Tipo:<c>Alfan</c>
        /// </summary>
        /// <category>Header</category>
        [FieldFixedLength(9)]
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
        /// Grupo <c>051</c>: Brancos
        /// Campo:<c>21</c>. Tamanho:<c>1</c>. Tipo:<c>Alfan</c>
        /// </summary>
        /// <category>Header</category>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos3;


        /// <summary>
        /// Grupo <c>011</c>: Nome da Empresa
        /// Campo:<c>11</c>. Tamanho:<c>30</c>. Tipo:<c>Alfan</c>
        /// </summary>
        /// <category>Header</category>
        [FieldFixedLength(30)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NomeEmpresa;


        /// <summary>
        /// Grupo <c>012</c>: Nome do Banco
        /// Campo:<c>12</c>. Tamanho:<c>30</c>. Tipo:<c>Alfan</c>
        /// </summary>
        /// <category>Header</category>
        [FieldFixedLength(30)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NomeBanco;


        /// <summary>
        /// Grupo <c>053</c>: Brancos
        /// Campo:<c>54</c>. Tamanho:<c>10</c>. Tipo:<c>Alfan</c>
        /// </summary>
        /// <category>Header</category>
        [FieldFixedLength(10)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos4;


        /// <summary>
        /// Grupo <c>018</c>: Código de Remessa/Retorno
        /// Campo:<c>18</c>. Tamanho:<c>1</c>. Tipo:<c>N.</c>
        /// </summary>
        /// <category>Header</category>
        [FieldFixedLength(1)]
        public int CodigoRemessaRetorno;


        /// <summary>
        /// Grupo <c>013</c>: Data de geração do arquivo
        /// Campo:<c>13</c>. Tamanho:<c>8</c>. Tipo:<c>N.</c>
        /// </summary>
        /// <category>Header</category>
        [FieldFixedLength(8)]
        [FieldConverter(ConverterKind.Date, "ddMMyyyy")]
        public DateTime DataGeracaoArquivo;


        /// <summary>
        /// Grupo <c>014</c>: Hora de geração do arquivo
        /// Campo:<c>14</c>. Tamanho:<c>6</c>. Tipo:<c>N.</c>
        /// </summary>
        /// <category>Header</category>
        [FieldFixedLength(6)]
        [FieldConverter(ConverterKind.Date, "HHmmss")]
        public DateTime HoraGeracaoArquivo;


        /// <summary>
        /// Grupo <c>003</c>: Número seqüencial do arquivo de retorno/remessa
        /// Campo:<c>3</c>. Tamanho:<c>6</c>. Tipo:<c>Num</c>
        /// </summary>
        /// <category>Header</category>
        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Sequencia;
        /// <summary> Versão do layout do arquivo	</summary>
        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string LayoutArquivo = "083";


        /// <summary>
        /// Grupo <c>015</c>: Versão do lay-out (Densidade do Arquivo)
        /// Campo:<c>15</c>. Tamanho:<c>5</c>. Tipo:<c>Num</c>
        /// </summary>
        /// <category>Header</category>
        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Right, '0')]
        public string DensidadeArquivo;


        /// <summary>
        /// Grupo <c>016</c>: Brancos
        /// Campo:<c>16</c>. Tamanho:<c>20</c>. Tipo:<c>Alfan</c>
        /// </summary>
        /// <category>Header</category>
        [FieldFixedLength(20)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos5;


        /// <summary>
        /// Grupo <c>017</c>: Brancos
        /// Campo:<c>17</c>. Tamanho:<c>20</c>. Tipo:<c>Alfan</c>
        /// </summary>
        /// <category>Header</category>
        [FieldFixedLength(20)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos6;


        /// <summary>
        /// Grupo <c>054</c>: Brancos
        /// Campo:<c>56</c>. Tamanho:<c>29</c>. Tipo:<c>Alfan</c>
        /// </summary>
        /// <category>Header</category>
        [FieldFixedLength(29)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos7;


    };
}
