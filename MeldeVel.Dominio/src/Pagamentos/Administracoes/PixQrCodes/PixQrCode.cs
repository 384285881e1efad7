/*
 * Parses a Pix QR code payload into a tree of PixQrCodeCampo, then copies selected entries into
 * typed properties. The payload is read as a chain of fields, each a two-digit id, a two-digit
 * length and that many characters. The constructor only stores the text, so PreencherPix must be
 * called before any receiver, amount, TxId or link property holds a value. PreencherCampos walks
 * the top level and calls PreencherSubCampos for fields 26, 62 and 80, which repeat the same split
 * inside their values. Lookups take the first field with a matching id, so later repeats of an id
 * are ignored.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MeldeVel.Infra.Arquivos.Bancos;
using MeldeVel.Infra.Tipos.Extensoes;

namespace MeldeVel.Dominio.Pagamentos.Administracoes.PixQrCodes
{
    public class PixQrCode
    {
        /// <summary>
        /// Two id digits plus two length digits; every header is this long, and a remainder of this
        /// length or less is not parsed as a field.
        /// </summary>
        private const int TamanhoIdentidadeCampo = 4;

        public PixQrCode(string qrCode)
        {
            QrCode = qrCode;
            Campos = new List<PixQrCodeCampo>();
        }

        public string QrCode { get; }
        public string RecebedorNome { get; private set; }
        public decimal Valor { get; private set; }
        public string RecebedorBanco { get; private set; }
        public string RecebedorTipoDeConta { get; private set; }
        public string RecebedorAgenda { get; private set; }
        public string RecebedorConta { get; private set; }
        public string RecebedorChavePix { get; private set; }
        public string TxId { get; private set; }
        public string LinkUrlPix { get; private set; }
        public DateTime DataDeVencimento { get; private set; }
        public List<PixQrCodeCampo> Campos { get; }
        public bool EhValido { get; private set; }
        public bool TemVencimento { get; private set; }
        public string CodigoDoBanco { get; private set; }
        public bool PixTemValor { get; set; }

        /// <summary>
        /// Properties are filled in a fixed order because the URL fallbacks read RecebedorChavePix
        /// and EhValido reads both LinkUrlPix and RecebedorChavePix. Fields missing from the
        /// payload leave their strings null.
        /// </summary>
        public void PreencherPix()
        {
            PreencherCampos(QrCode);

            RecebedorNome = Campos.FirstOrDefault(x => x.Codigo == "59")?.Valor;
            // With no field 54 the amount is 0, which also makes PixTemValor false below.
            Valor = Campos.FirstOrDefault(x => x.Codigo == "54")?.Valor
                           ?.ConvertTo2Decimal() ?? 0;
            // Key, institution, account type, branch and account are subfields 01, 21, 22, 23 and
            // 24 of field 26.
            RecebedorChavePix = Campos.FirstOrDefault(x => x.Codigo == "26")
                                    ?.Campos
                                    .FirstOrDefault(x => x.Codigo == "01")?.Valor;
            RecebedorBanco = Campos.FirstOrDefault(x => x.Codigo == "26")
                                  ?.Campos
                                  .FirstOrDefault(x => x.Codigo == "21")?.Valor;
            RecebedorTipoDeConta = Campos.FirstOrDefault(x => x.Codigo == "26")
                                        ?.Campos
                                        .FirstOrDefault(x => x.Codigo == "22")?.Valor;
            RecebedorAgenda = Campos.FirstOrDefault(x => x.Codigo == "26")
                                   ?.Campos
                                   .FirstOrDefault(x => x.Codigo == "23")?.Valor;
            RecebedorConta = Campos.FirstOrDefault(x => x.Codigo == "26")
                                  ?.Campos
                                  .FirstOrDefault(x => x.Codigo == "24")?.Valor;
            // TxId is subfield 05 of field 62.
            TxId = Campos.FirstOrDefault(x => x.Codigo == "62")
                         ?.Campos
                         .FirstOrDefault(x => x.Codigo == "05")?.Valor;
            LinkUrlPix = Campos.FirstOrDefault(x => x.Codigo == "80")
                               ?.Campos
                               .FirstOrDefault(x => x.Codigo == "25")?.Valor;

            // If the URL is not in 80/25, it falls back to 26/25. After that, when there is no key,
            // it takes the whole raw value of field 26 minus its first 4 characters, which means the
            // first subfield's id and length are dropped.
            if (string.IsNullOrEmpty(LinkUrlPix?.Trim()))
                LinkUrlPix = Campos.FirstOrDefault(x => x.Codigo == "26")
                                   ?.Campos
                                   .FirstOrDefault(x => x.Codigo == "25")?.Valor;

            if (string.IsNullOrEmpty(LinkUrlPix) && string.IsNullOrEmpty(RecebedorChavePix))
            {
                var codigo = Campos.FirstOrDefault(x => x.Codigo == "26")
                                  ?.Valor;

                // Only a raw value longer than 4 characters yields a link; a value of 4 or fewer
                // leaves LinkUrlPix null.
                LinkUrlPix = codigo?.Length > TamanhoIdentidadeCampo
                    ? codigo.Substring(TamanhoIdentidadeCampo)
                    : null;
            }

            // Valid when either a link or a Pix key was found.
            EhValido = !string.IsNullOrEmpty(LinkUrlPix) || !string.IsNullOrEmpty(RecebedorChavePix);

            CodigoDoBanco = BancoIspb.ObterPorIspb(RecebedorBanco)?.Codigo ?? "0";

            TemVencimento = DataDeVencimento != DateTime.MinValue;

            // PixTemValor has a public setter, so a caller can overwrite the value set here.
            PixTemValor = Valor > 0;
        }

        /// <summary>
        /// Worked example: "000201" followed by "5802BR" gives field 00 with value "01", leaving
        /// "5802BR". The next pass gives field 58 with value "BR", leaving "" and ending the loop.
        /// </summary>
        private void PreencherCampos(string qrCode)
        {
            try
            {
                // Input of length 4 or less yields no fields; a null input fails on Length and
                // surfaces as the exception below.
                if (qrCode.Length <= TamanhoIdentidadeCampo) return;

                var codigoRestante = qrCode;
                while (!string.IsNullOrEmpty(codigoRestante) && codigoRestante.Length > TamanhoIdentidadeCampo)
                {
                    var codigoDoCampo = codigoRestante.Substring(0, 2);
                    // Non-digit length characters make Convert.ToInt32 throw, which the catch
                    // turns into the generic format exception.
                    var tamanhoDoCampo = Convert.ToInt32(codigoRestante.Substring(2, 2));
                    // A length of 00 gives an empty value and the loop advances by just the 4
                    // header characters. A declared length longer than what remains also gives an
                    // empty value, and the next step then empties the remainder, so parsing stops
                    // after that field.
                    var valorCampo = tamanhoDoCampo > 0
                        ? codigoRestante.Length >= tamanhoDoCampo + TamanhoIdentidadeCampo
                            ? codigoRestante.Substring(TamanhoIdentidadeCampo, tamanhoDoCampo)
                            : ""
                        : "";
                    codigoRestante = codigoRestante.Length >= tamanhoDoCampo + TamanhoIdentidadeCampo
                        ? codigoRestante.Substring(tamanhoDoCampo + TamanhoIdentidadeCampo)
                        : "";

                    var pixQrCodeCampo = new PixQrCodeCampo
                    {
                        Codigo = codigoDoCampo,
                        Tamanho = tamanhoDoCampo,
                        Nome = ObterNomeDoCampo(codigoDoCampo),
                        Valor = valorCampo
                    };

                    Campos.Add(pixQrCodeCampo);

                    PreencherSubCampos(pixQrCodeCampo);
                }
            }
            catch
            {
                // Any failure while parsing, top level or nested, is replaced by this exception,
                // so the original exception type and message are lost.
                throw new Exception("QrCode de entrada não possui um formato valido");
            }
        }

        /// <summary>
        /// Applies the same split to a parent's value and puts the children in the parent's Campos
        /// list. Names are looked up with the parent id prefixed; for example, parent 26 with child
        /// 01 looks up "2601".
        /// </summary>
        private void PreencherSubCampos(PixQrCodeCampo campoAtual)
        {
            if (!TemSubCampo(campoAtual)) return;

            var valorRestante = campoAtual.Valor;
            if (valorRestante.Length <= TamanhoIdentidadeCampo) return;

            while (!string.IsNullOrEmpty(valorRestante) && valorRestante.Length > TamanhoIdentidadeCampo)
            {
                var codigoDoCampo = valorRestante.Substring(0, 2);
                var tamanhoDoCampo = Convert.ToInt32(valorRestante.Substring(2, 2));
                var valorDoCampo = tamanhoDoCampo > 0
                    ? valorRestante.Length >= tamanhoDoCampo + TamanhoIdentidadeCampo
                        ? valorRestante?.Substring(TamanhoIdentidadeCampo, tamanhoDoCampo)
                        : ""
                    : "";
                valorRestante = valorRestante.Length >= tamanhoDoCampo + TamanhoIdentidadeCampo
                    ? valorRestante?.Substring(tamanhoDoCampo + TamanhoIdentidadeCampo)
                    : "";
                var pixQrCodeCampo = new PixQrCodeCampo
                {
                    Codigo = codigoDoCampo,
                    Tamanho = tamanhoDoCampo,
                    Nome = ObterNomeDoCampo(campoAtual.Codigo + codigoDoCampo),
                    Valor = valorDoCampo
                };
                campoAtual.Campos.Add(pixQrCodeCampo);
                // A child is split further only when its own id is 26, 62 or 80.
                PreencherSubCampos(pixQrCodeCampo);
            }
        }

        /// <summary>
        /// Only these three ids are treated as containers; every other field keeps its value as
        /// plain text.
        /// </summary>
        private bool TemSubCampo(PixQrCodeCampo campoAtual)
        {
            var camposEspeciais =
                new List<string>
                    { "26", "62", "80" };

            return camposEspeciais.Contains(campoAtual.Codigo);
        }

        private string ObterNomeDoCampo(string codigoCampo)
        {
            var camposPix = new List<KeyValuePair<string, string>>
            {
                new("00", "Indicador de formato"),
                new("01", "Método de Ponto de Iniciação"),
                new("26", "Informações da conta do Recebedor"),
                new("2600", "GUI"),
                new("2601", "Chave Pix Recebedor"),
                new("2602", "Informação Adicional"),
                new("2621", "Instituição do Recebedor"),
                new("2622", "Tipo conta do Recebedor"),
                new("2623", "Agência do Recebedor"),
                new("2624", "Conta do Recebedor"),
                new("52", "Categoria do Recebedor"),
                new("53", "Moeda da Transação"),
                new("54", "Valor da Tranação"),
                new("58", "País do Recebedor"),
                new("59", "Nome do Recebedor"),
                new("60", "Cidade do Recebedor"),
                new("62", "Campos Adicionais"),
                new("6201", "Numero da Nota"),
                new("6202", "Numero do Telefone"),
                new("6203", "Etiqueta da loja"),
                new("6204", "Número de fidelidade"),
                new("6205", "Numero de Referencia da Transação TXID"),
                new("6206", "Etiqueta do Consumidor"),
                new("6207", "Etiqueta Terminal"),
                new("6208", "Objetivo da Transação"),
                new("6209",
                    "Dados Adicionais do Cliente"),
                new("6210", "Reservado EMV"),
                new("6249", "Específico"),
                new("6250", "Esquemas"),
                new("6290", "Outros"),
                new("80", "Campos Não reservados"),
                new("8000", "GUI"),
                new("8025", "URL"),
                new("63", "CRC16")
            };
            // For an unknown id FirstOrDefault returns a default KeyValuePair whose Value is null,
            // so the name becomes "".
            var nomeCampo = camposPix.FirstOrDefault(x => x.Key == codigoCampo).Value;

            return nomeCampo ?? "";
        }

    }

    /// <summary>
    /// One parsed field. Tamanho is the declared length from the header and can differ from Valor's
    /// length: when the header claims more characters than remain, Valor is "".
    /// </summary>
    public class PixQrCodeCampo
    {
        public PixQrCodeCampo()
        {
            Campos = new List<PixQrCodeCampo>();
        }

        public string Codigo { get; set; }
        public string Nome { get; set; }
        public string Valor { get; set; }
        public int Tamanho { get; set; }
        public List<PixQrCodeCampo> Campos { get; set; }
    }
}
