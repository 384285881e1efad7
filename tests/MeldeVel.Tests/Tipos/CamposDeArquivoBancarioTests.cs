/*
 * Pins the field conversions used by bank remittance writers and return readers. It covers
 * FileHelpers fixed-width decimals with implied places, and the string extensions for amounts,
 * dates, text cleanup, splitting occurrence codes and CPF/CNPJ check digits. The tests keep
 * reading and writing symmetric: a record read from a line is written back to the same columns.
 * Invalid dates give DateTime.MinValue rather than an error.
 */
using System;
using FileHelpers;
using MeldeVel.Infra.Tipos.Extensoes;
using Xunit;

namespace MeldeVel.Tests.Tipos
{
    /// <summary>
    /// The field rules the remittance writers and return readers rest on.
    /// </summary>
    public class CamposDeArquivoBancarioTests
    {
        /// <summary>
        /// A 22-column line: 10 zero-padded columns for Valor with 2 implied decimals, then 12 for
        /// Cotas with 6.
        /// </summary>
        [FixedLengthRecord]
        public class RegistroComValores
        {
            [FieldFixedLength(10), FieldAlign(AlignMode.Right, '0'), FieldConverter(typeof(Convert2Decimal))]
            public decimal Valor;

            [FieldFixedLength(12), FieldAlign(AlignMode.Right, '0'), FieldConverter(typeof(Convert6Decimal))]
            public decimal Cotas;
        }

        /// <summary>
        /// For example, 0000012345 is 12345 / 100 = 123.45, and 000001500000 is 1500000 / 10^6 =
        /// 1.5. A blank value field reads as 0.
        /// </summary>
        [Theory]
        [InlineData("0000012345000001500000", 123.45, 1.5)]
        [InlineData("0000000000000000000001", 0, 0.000001)]
        [InlineData("          000000000000", 0, 0)]
        public void Valores_com_decimais_implicitos_sao_lidos_e_escritos_nas_mesmas_colunas(string linha, double valor, double cotas)
        {
            var engine = new FileHelperEngine<RegistroComValores>();

            var registro = engine.ReadString(linha)[0];

            Assert.Equal((decimal)valor, registro.Valor);
            Assert.Equal((decimal)cotas, registro.Cotas);
            // Blanks are read as zero but written back as zeros, hence the Replace. WriteString
            // adds a line break, which is trimmed.
            Assert.Equal(linha.Replace(' ', '0'), engine.WriteString(new[] { registro }).TrimEnd('\r', '\n'));
        }

        [Fact]
        public void Valor_nao_numerico_num_campo_de_valor_falha_a_leitura()
        {
            var engine = new FileHelperEngine<RegistroComValores>();

            // The letter inside the value field makes the read throw; any exception type is
            // accepted.
            Assert.ThrowsAny<Exception>(() => engine.ReadString("00001A2345000001500000"));
        }

        /// <summary>
        /// Without a decimal mark the last casas digits are the decimals: 1250 gives 12.50, and
        /// -500 gives -5.00. With comma decimals and dot thousands, 1.234,567 is rounded to
        /// 1234.57. A dot followed by two digits counts as the decimal mark, so 99.90 stays 99.90.
        /// Empty text gives 0.
        /// </summary>
        [Theory]
        [InlineData("000000012345", 2, 123.45)]
        [InlineData("1250", 2, 12.50)]
        [InlineData("1.234,567", 2, 1234.57)]
        [InlineData("99.90", 2, 99.90)]
        [InlineData("-500", 2, -5)]
        [InlineData("", 2, 0)]
        public void Texto_de_valor_com_ou_sem_marca_decimal(string texto, int casas, double esperado)
        {
            Assert.Equal((decimal)esperado, texto.ToDecimal(casas));
        }

        /// <summary>
        /// All-zero text, blanks and a day past the month's end all give DateTime.MinValue, shown
        /// as 01/01/0001. The two-digit-year form reads to the same date as the four-digit ones.
        /// </summary>
        [Theory]
        [InlineData("15032024", "ddMMyyyy", "15/03/2024")]
        [InlineData("20240315", "yyyyMMdd", "15/03/2024")]
        [InlineData("150324", "ddMMyy", "15/03/2024")]
        [InlineData("2024-03-15", "yyyy-MM-dd", "15/03/2024")]
        [InlineData("00000000", "ddMMyyyy", "01/01/0001")]
        [InlineData("        ", "ddMMyyyy", "01/01/0001")]
        [InlineData("31022024", "ddMMyyyy", "01/01/0001")]
        public void Datas_do_arquivo_sao_lidas_no_formato_do_layout_e_invalidas_dao_data_minima(string texto, string formato, string esperado)
        {
            Assert.Equal(esperado, texto.ConverteStringParaData(formato).ConverteDataParaString());
        }

        /// <summary>
        /// With no format, reading uses ddMMyyyy. A null DateTime? is written as an empty string,
        /// whatever the format.
        /// </summary>
        [Fact]
        public void Data_padrao_e_ddMMyyyy_na_leitura_e_escrita_no_formato_pedido()
        {
            var data = "05012024".ConverteStringParaData();

            Assert.Equal(new DateTime(2024, 1, 5), data);
            Assert.Equal("050124", data.ConverteDataParaString("ddMMyy"));
            Assert.Equal(string.Empty, ((DateTime?)null).ConverteDataParaString("ddMMyyyy"));
        }

        /// <summary>
        /// Symbols are removed without leaving a space, so the spaces on both sides of &amp; and -
        /// remain and leave double spaces. Null passes through the whole chain and comes back null.
        /// </summary>
        [Theory]
        [InlineData("José d'Ávila & Filhos - ME", "JOSE DAVILA  FILHOS  ME")]
        [InlineData("Açaí São João Ltda.", "ACAI SAO JOAO LTDA")]
        [InlineData("12.345.678/0001-90", "12345678000190")]
        [InlineData(null, null)]
        public void Campo_de_nome_ou_inscricao_sai_sem_acentos_nem_simbolos(string texto, string esperado)
        {
            Assert.Equal(esperado, texto.RemovaAcentos().RemovaSimbolos().EmMaisculo());
        }

        /// <summary>
        /// Every character in the list is replaced, and an empty substitute deletes it.
        /// </summary>
        [Theory]
        [InlineData("1.234,50", ",.", "", "123450")]
        [InlineData("DOC_123_A", "_", " ", "DOC 123 A")]
        public void RemoveCharacter_troca_cada_caractere_listado(string texto, string caracteres, string substituto, string esperado)
        {
            Assert.Equal(esperado, texto.RemoveCharacter(caracteres, substituto));
        }

        /// <summary>
        /// Only the tags go; the text between them, including 1%, stays.
        /// </summary>
        [Fact]
        public void Mensagem_da_instrucao_perde_as_tags_html()
        {
            Assert.Equal("COBRAR JUROS DE 1% AO MES", "<P>COBRAR JUROS DE <B>1%</B> AO MES</P>".RemoverTagHtml());
        }

        /// <summary>
        /// Splits into groups of tamanho characters, and the last group may be shorter (12345 gives
        /// 12, 34, 5). The blank tail of the first case yields no groups. All-blank and null input
        /// give an empty array.
        /// </summary>
        [Theory]
        [InlineData("031500    ", 2, new[] { "03", "15", "00" })]
        [InlineData("AB1CD2", 3, new[] { "AB1", "CD2" })]
        [InlineData("12345", 2, new[] { "12", "34", "5" })]
        [InlineData("          ", 2, new string[0])]
        [InlineData(null, 3, new string[0])]
        public void Codigos_de_ocorrencia_sao_separados_em_grupos(string campo, int tamanho, string[] esperado)
        {
            Assert.Equal(esperado, campo.ListaDeStringsPorGroupDe(tamanho));
        }

        /// <summary>
        /// CPF or CNPJ is told apart by the length left after punctuation, then both check digits
        /// are computed. For the first CPF the weighted sums give check digits 2 and 5, so ending
        /// in 24 fails on the second digit. 111.111.111-11 has check digits that work out, so it is
        /// rejected because all its digits are the same.
        /// </summary>
        [Theory]
        [InlineData("529.982.247-25", true)]
        [InlineData("529.982.247-24", false)]
        [InlineData("11.222.333/0001-81", true)]
        [InlineData("11.222.333/0001-80", false)]
        [InlineData("111.111.111-11", false)]
        public void Inscricao_cpf_ou_cnpj_e_conferida_pelos_digitos(string inscricao, bool valida)
        {
            Assert.Equal(valida, inscricao.ValidarCpfCnpj());
        }
    }
}
