/*
 * Reads a CNAB 400 collection return file and turns its detail lines into collection occurrences.
 * Each fixed-width line goes to a FileHelpers MultiRecordEngine, whose selector picks the header,
 * detail or trailer record type from the line's leading characters. The parsed records are then
 * converted into OcorrenciaCobranca entries on the inherited ContaCorrenteCobranca. That list is
 * cleared first, so each conversion replaces the previous results instead of adding to them.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using FileHelpers;
using MeldeVel.Infra.Arquivos.Arquivos;
using MeldeVel.Infra.Arquivos.Bancos.Ocorrencias;
using MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoOriginal.Cnab400.Registros.Retorno;
using MeldeVel.Infra.Tipos.Extensoes;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoOriginal.Cnab400
{
    public class RetornoBancoOriginalCob400 : BaseLeitorDeArquivosCobranca
    {
        public RetornoBancoOriginalCob400()
        {
            LayoutBancario = new BancoOriginalCob400Layout();
        }

        /// <summary>
        /// The engine knows only these three record types, and RecordSelector decides per line
        /// which one applies.
        /// </summary>
        protected override MultiRecordEngine CrieEngineDeGeracaoDoArquivo()
        {
            return new MultiRecordEngine(new RecordTypeSelector(RecordSelector),
                typeof(BancoOriginalCob400HeaderRetorno),
                typeof(BancoOriginalCob400Detalhe1Retorno),
                typeof(BancoOriginalCob400TrailerRetorno)
            );
        }

        /// <summary>
        /// Header and trailer are tested before details; any line matching none of them throws with
        /// its text, which stops the whole read.
        /// </summary>
        private Type RecordSelector(MultiRecordEngine engine, string recordString)
        {
            Type type;

            if (ValidaHeadersTrailers(recordString, out type)) return type;

            Type type1;

            if (ValidaDetalhes(recordString, out type1)) return type1;

            throw new Exception($"Não foi possível identificar o registro do arquivo para a linha [{recordString}]");
        }

        private static bool ValidaHeadersTrailers(string recordString, out Type type)
        {
            if (SeForHeaderDoArquivo(recordString))
            {
                type = typeof (BancoOriginalCob400HeaderRetorno);
                return true;
            }

            if (SeForTrailerDoArquivo(recordString))
            {
                type = typeof (BancoOriginalCob400TrailerRetorno);
                return true;
            }

            type = null;
            return false;
        }

        private static bool ValidaDetalhes(string recordString, out Type type1)
        {
            if (SeForDetalhe1(recordString))
            {
                type1 = typeof (BancoOriginalCob400Detalhe1Retorno);
                return true;
            }
            type1 = null;
            return false;
        }

        private static bool SeForHeaderDoArquivo(string recordString)
        {
            // The Substring runs only after the prefix matches, because && short-circuits. A
            // matching line shorter than 79 characters still throws ArgumentOutOfRangeException.
            return recordString.StartsWith(string.Format("{0}{1}{2}", "0",EnumTipoDeArquivo.Retorno.To<int>(), "RETORNO")) && recordString.Substring(76,3).Equals("212");
        }

        private static bool SeForTrailerDoArquivo(string recordString)
        {
            // The trailer prefix is "9" plus the Retorno enum value as an integer, then the code
            // is checked at index 4 to 6. A matching line shorter than 7 characters throws.
            return recordString.StartsWith(string.Format("{0}{1}", "9", EnumTipoDeArquivo.Retorno.To<int>())) && recordString.Substring(4,3).Equals("212");
        }

        private static bool SeForDetalhe1(string recordString)
        {
            // There is no length check here. Lines starting with 0 or 9 were already claimed by
            // the header or trailer checks.
            return recordString.StartsWith("101")
                   || recordString.StartsWith("102");
        }

        private void PreencheListaDeRegistro(object[] listaDeRegistrosDoArquivoDeExtrato, Action<int, int, string> progresso)
        {
            ContaCorrenteCobranca.OcorrenciasCobranca.Clear();
            // Only the first header is used. Without one, the date, name and bank keep whatever
            // values they already had.
            var headerArquivo =
                listaDeRegistrosDoArquivoDeExtrato
                    .Where(c => c.GetType() == typeof (BancoOriginalCob400HeaderRetorno))
                    .Cast<BancoOriginalCob400HeaderRetorno>().FirstOrDefault();

            var detalheRegistros =
                listaDeRegistrosDoArquivoDeExtrato
                    .Where(c => c.GetType() == typeof(BancoOriginalCob400Detalhe1Retorno))
                    .Cast<BancoOriginalCob400Detalhe1Retorno>().ToList();

            if (headerArquivo != null)
            {
                ContaCorrenteCobranca.DataDoArquivo = headerArquivo.DataGeracao;
                // This keeps only the file-name part of the stored name, dropping any directory.
                ContaCorrenteCobranca.NomeArquivo = Path.GetFileName(ContaCorrenteCobranca.NomeArquivo);
                ContaCorrenteCobranca.Banco = headerArquivo.Banco;
            }
            
            var listaOcorrenciasPossiveis = new TabelasDoBancoOriginalCob400().OcorrenciaBancarias();

            var cont = 0;
            var total = detalheRegistros.Count;

            foreach (var detalhe1Retorno in detalheRegistros)
            {
                cont++;

                // Progress is reported only every 500 details; for example, 1,250 details give
                // callbacks at 500 and 1,000, with no final one at 1,250.
                if (cont%500 == 0)
                {
                    string msgProgresso = $"Realizando a leitura do arquivo, ocorrências lidas {cont} de {total}";
                    progresso?.Invoke(cont, total, msgProgresso);
                }

                // The rejection-motive field is split into two-character codes, and each code is
                // then looked up among the motives of the matched occurrence.
                var motivosOcorrenciaDoRetornoBruto =
            detalhe1Retorno.MotivoRejeicao.ListaDeStringsPorGroupDe(2);

            // This stays null for an unknown occurrence code. Every motive is then kept with its
            // raw code and an empty description.
            var ocorrenciaBancaria =
                listaOcorrenciasPossiveis.FirstOrDefault(x => x.Codigo == detalhe1Retorno.Ocorrencia);

            var move = new List<MotivoOcorrencia>();

            foreach (var motivo in motivosOcorrenciaDoRetornoBruto)
            {
                var motivoOcorrenciaBancaria =
                    ocorrenciaBancaria?.Motivos.FirstOrDefault(m => m.Codigo == motivo);

                // "00" is dropped only when the table has no such motive; a listed "00" is kept.
                if (motivoOcorrenciaBancaria == null && motivo == "00")
                    continue;

                var motivoOcorrencia = new MotivoOcorrencia
                {
                    Codigo = motivoOcorrenciaBancaria?.Codigo ?? motivo,
                    Descricao = motivoOcorrenciaBancaria?.Descricao ?? ""
                };

                move.Add(motivoOcorrencia);
            }

            // DateTime.MinValue is treated as "no credit date" in the payment test below.
            var dataCreditoOriginal = detalhe1Retorno.DataCredito.ConverteStringParaData("ddMMyy");

            string dataOcorrencia = detalhe1Retorno.DataOcorrencia.ConverteDataParaString("dd/MM/yyyy");

            // A payment needs both a credit date and a paid value above zero.
            var pagamento = dataCreditoOriginal != DateTime.MinValue && detalhe1Retorno.ValorPago > 0;

            // This is the fallback when the credit date is missing: an occurrence whose status is
            // Baixado and that has a paid value uses the occurrence date as the credit date.
            if (!pagamento && ocorrenciaBancaria?.StatusTitulo == StatusDeBoletoEnum.Baixado.To<int>() && detalhe1Retorno.ValorPago > 0)
            {
                dataCreditoOriginal = detalhe1Retorno.DataOcorrencia;
                pagamento = true;
            }

            // For example, "12345" becomes "00000012345"; values with 11 or more characters are
            // only trimmed.
            string nossoNumero = detalhe1Retorno.NossoNumero.Trim().PadLeft(11, '0');

            // ValorCredito receives the detail's ValorPago, while ValorPago receives the detail's
            // ValorDoTitulo.
            var ocorrenciaRetorno = new OcorrenciaCobranca
            {
                NossoNumero = nossoNumero,
                Banco = detalhe1Retorno.Banco,
                DataCredito = dataCreditoOriginal.ConverteDataParaString("dd/MM/yyyy"),
                OcorrenciaCodigo = detalhe1Retorno.Ocorrencia,
                ValorCredito = detalhe1Retorno.ValorPago,
                Carteira = detalhe1Retorno.CodigoCarteira,
                Agencia = detalhe1Retorno.AgenciaCobradora,
                DataOcorrencia = dataOcorrencia,
                MotivosOcorrencia = move,
                NumeroControle = detalhe1Retorno.SeuNumero?.TrimStart('0').Trim(),
                NumeroDocumento = detalhe1Retorno.NumeroDocumento,
                ValorPago = detalhe1Retorno.ValorDoTitulo,
                ValorMultaPaga = detalhe1Retorno.ValorJurosEMulta,
                ValorAbatimento = detalhe1Retorno.ValorAbatimento,
                ValorIof = detalhe1Retorno.ValorIof,
                ValorTaxaCobranca = detalhe1Retorno.TarifaCobranca,
                ValorDesconto = detalhe1Retorno.ValorDesconto,
                Pagamento = pagamento
            };

            ContaCorrenteCobranca.OcorrenciasCobranca.Add(ocorrenciaRetorno);

            }
        }

        /// <summary>
        /// The same shared ContaCorrenteCobranca instance is returned on every call.
        /// </summary>
        protected override ContaCorrenteCobranca ConvertaListaDeRegistrosEmOcorrenciaCobranca(
            object[] listaDeRegistrosDoArquivoDeExtrato, Action<int, int, string> progresso)
        {
            PreencheListaDeRegistro(listaDeRegistrosDoArquivoDeExtrato, progresso);

            return ContaCorrenteCobranca;
        }
    }
}
