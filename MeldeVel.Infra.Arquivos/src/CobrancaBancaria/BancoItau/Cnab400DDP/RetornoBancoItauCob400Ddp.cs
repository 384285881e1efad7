/*
 * Reads a return file with a MultiRecordEngine. The engine's selector sorts each line into header,
 * detail or trailer by its leading characters. It aborts the read on any line containing
 * "COBRANCA", and it throws on a line it cannot classify. The parsed records are then written into
 * the shared ContaCorrenteCobranca. The header sets the file date, name and bank. Each detail
 * becomes an OcorrenciaCobranca, with its occurrence and reason codes looked up in the
 * TabelasDoBancoItau tables, a paid flag, and corrections to discount interest, credit and fine.
 * CrieListaDeRegistros throws, so this class only reads and never writes files.
 */
using FileHelpers;
using MeldeVel.Infra.Arquivos.Arquivos;
using MeldeVel.Infra.Arquivos.Bancos.Ocorrencias;
using MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoItau.Cnab400DDP.Registros.Retorno;
using MeldeVel.Infra.Arquivos.Conversores;
using MeldeVel.Infra.Tipos.Extensoes;
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoItau.Cnab400DDP
{
    public class RetornoBancoItauCob400Ddp : BaseLeitorDeArquivosCobranca
    {
        public RetornoBancoItauCob400Ddp()
        {
            LayoutBancario = new BancoItauCob400DdpLayout();
        }

        /// <summary>
        /// Returns the same ContaCorrenteCobranca instance that PreencheListaDeRegistro fills in
        /// place. The progresso callback may be null.
        /// </summary>
        protected override ContaCorrenteCobranca ConvertaListaDeRegistrosEmOcorrenciaCobranca(object[] listaDeRegistrosDoArquivo, Action<int, int, string> progresso)
        {
            PreencheListaDeRegistro(listaDeRegistrosDoArquivo, progresso);
            return ContaCorrenteCobranca;
        }

        private void PreencheListaDeRegistro(object[] listaDeRegistrosDoArquivo, Action<int, int, string> progresso)
        {
            // Without this clear, reading a second file would add its occurrences on top of the
            // previous file's.
            ContaCorrenteCobranca.OcorrenciasCobranca.Clear();

            // Matches the exact runtime type, so subclasses are not picked up. If there is no
            // header, FirstOrDefault gives null and the account's date, name and bank stay
            // unchanged.
            var headerArquivoRetorno =
                (from BancoItauCob400DdpHeaderRetorno c in
                    listaDeRegistrosDoArquivo.Where(
                        c => (c).GetType() == typeof(BancoItauCob400DdpHeaderRetorno))
                 select c).FirstOrDefault();

            // Only detail records become occurrences. Trailer records are parsed but ignored here.
            var listaDeRegistroDoArquivoRetornoDetalhes1 =
                (from BancoItauCob400DdpDetalhe1Retorno c in
                    listaDeRegistrosDoArquivo.Where(
                        c => (c).GetType() == typeof(BancoItauCob400DdpDetalhe1Retorno))
                 select c).ToList();

            if (headerArquivoRetorno != null)
            {
                ContaCorrenteCobranca.DataDoArquivo = headerArquivoRetorno.DataGeracao;
                // Strips the directory from the stored name, for example "C:\ret\a.ret" becomes
                // "a.ret". This only happens when a header exists.
                ContaCorrenteCobranca.NomeArquivo = Path.GetFileName(ContaCorrenteCobranca.NomeArquivo);
                ContaCorrenteCobranca.Banco = headerArquivoRetorno.Banco;
            }

            // The table is built once per file and then searched for every detail.
            var ocorrenciasBancarias = new TabelasDoBancoItau().OcorrenciaBancarias();

            var totalDeLinhas = 0;
            var totalDeLinhasNoArquivo = listaDeRegistroDoArquivoRetornoDetalhes1.Count;

            foreach (BancoItauCob400DdpDetalhe1Retorno detalhe1Retorno in listaDeRegistroDoArquivoRetornoDetalhes1)
            {
                totalDeLinhas++;

                // Progress is reported only at multiples of 500. With 1200 details it fires at 500
                // and 1000, and with fewer than 500 it never fires.
                if (totalDeLinhas % 500 == 0)
                    progresso?.Invoke(totalDeLinhas, totalDeLinhasNoArquivo, $"Realizando a leitura do arquivo, ocorrências lidas {totalDeLinhas} de {totalDeLinhasNoArquivo}");

                // The reason field is split by ListaDeStringsPorGroupDe(2), and each piece is
                // matched against the Motivos of the looked-up occurrence.
                var listaDeMotivos = detalhe1Retorno.MotivoRejeicao.ListaDeStringsPorGroupDe(2);

                // Gives null for an occurrence code that is not in the table. In that case every
                // reason except "00" is kept with an empty description.
                OcorrenciaBancaria ocorrenciaBancaria = ocorrenciasBancarias
                    .FirstOrDefault(x => x.Codigo == detalhe1Retorno.Ocorrencia);

                var motivoDoRetorno = new List<MotivoOcorrencia>();
                foreach (var motivo in listaDeMotivos)
                {
                    OcorrenciaBancariaMotivo motivoOcorrencia =
                        (ocorrenciaBancaria != null)
                            ? ocorrenciaBancaria.Motivos.FirstOrDefault(m => m.Codigo == motivo)
                            : null;

                    // "00" is dropped only when the table has no matching reason. If the
                    // occurrence lists "00", it is kept with its description.
                    if (motivoOcorrencia == null && motivo == "00")
                        continue;

                    // A code with no table entry keeps its raw value as Codigo, and its Descricao
                    // is empty.
                    var motivoBuscado = new MotivoOcorrencia
                    {
                        Codigo = motivoOcorrencia?.Codigo ?? motivo,
                        Descricao = motivoOcorrencia?.Descricao ?? ""
                    };

                    motivoDoRetorno.Add(motivoBuscado);
                }

                var dataDoPagamento = detalhe1Retorno.DataOcorrencia;
                var dataDeRecebimento = (detalhe1Retorno.DataOcorrencia)
                    .ConverteDataParaString("dd/MM/yyyy");

                // For example, a set date with a credit of 0 is not paid unless the table entry's
                // StatusTitulo is 4.
                var tituloEstaPago = (dataDoPagamento != DateTime.MinValue && detalhe1Retorno.ValorCredito > 0) ||
                                    ocorrenciaBancaria?.StatusTitulo == 4;

                if (dataDoPagamento == DateTime.MinValue)
                {
                    dataDoPagamento = detalhe1Retorno.DataOcorrencia;
                }

                // NossoNumero joins the number and its digit and removes spaces. NumeroControle
                // strips leading zeros and then surrounding blanks, so "000123  " becomes "123",
                // and a null SeuNumero stays null. ValorPago takes the title value.
                OcorrenciaCobranca ocorrencia = new OcorrenciaCobranca
                {
                    NossoNumero = (detalhe1Retorno.NossoNumero + detalhe1Retorno.DigitoNossoNumero).RemovaEspacos(),
                    Banco = ContaCorrenteCobranca.Banco,
                    DataCredito = dataDoPagamento.ConverteDataParaString("dd/MM/yyyy"),
                    OcorrenciaCodigo = detalhe1Retorno.Ocorrencia,
                    ValorCredito = detalhe1Retorno.ValorCredito,
                    Carteira = detalhe1Retorno.NumeroCarteira,
                    Agencia = detalhe1Retorno.Agencia,
                    ContaBancaria = detalhe1Retorno.Conta,
                    DataOcorrencia = dataDeRecebimento,
                    MotivosOcorrencia = motivoDoRetorno,
                    NumeroControle = detalhe1Retorno
                        .SeuNumero?.TrimStart(new char[] { '0' }).Trim(),
                    NumeroDocumento = detalhe1Retorno.NumeroDocumento,
                    ValorPago = detalhe1Retorno.ValorDoTitulo,
                    ValorIof = detalhe1Retorno.ValorIof,
                    ValorTaxaCobranca = detalhe1Retorno.ValorTarifa,
                    ValorDesconto = detalhe1Retorno.ValorDescontos,
                    JurosDoDesconto = detalhe1Retorno.ValorJuros.ConvertTo2Decimal(),
                    ValorMultaPaga = detalhe1Retorno.ValorMulta,
                    Pagamento = tituloEstaPago,
                    ValoresDescontoDuplicataVemDoLayout = true
                };

                // calcula o desconto: vlr_recebido=credito + tarifa + iof + juros
                var diferenca = ocorrencia.ValorPago - (
                    ocorrencia.ValorCredito + ocorrencia.ValorTaxaCobranca + ocorrencia.ValorIof +
                    ocorrencia.ValorJurosPago + ocorrencia.ValorMultaPaga + ocorrencia.ValorOutrasDespesas +
                    ocorrencia.JurosDoDesconto);
                // Any non-negative leftover is added to JurosDoDesconto, while a negative one is
                // ignored. Example: paid 100, credit 95, fee 2, and the other terms 0 except
                // JurosDoDesconto 1, gives a difference of 2, so JurosDoDesconto becomes 3.
                if (diferenca >= 0)
                    ocorrencia.JurosDoDesconto += diferenca;

                // quando o credito eh zero, o valor da multa passa a ser o credito
                if (ocorrencia.ValorMultaPaga >= 0 && ocorrencia.ValorCredito == 0)
                {
                    // Example: fine 5 and credit 0 gives credit 5 and fine 0. A fine of 0 leaves
                    // the credit at 0.
                    ocorrencia.ValorCredito = ocorrencia.ValorMultaPaga;
                    ocorrencia.ValorMultaPaga = 0;
                }

                // Runs after the move above. A fine that still equals the whole paid value, for
                // example 50 and 50, is set to 0.
                if (ocorrencia.ValorMultaPaga == ocorrencia.ValorPago && ocorrencia.ValorMultaPaga > 0)
                    ocorrencia.ValorMultaPaga = 0;

                ContaCorrenteCobranca.OcorrenciasCobranca.Add(ocorrencia);
            }
        }

        protected override MultiRecordEngine CrieEngineDeGeracaoDoArquivo()
        {
            // The three types passed here are the only ones RecordSelector may return.
            return new MultiRecordEngine(
                new RecordTypeSelector(RecordSelector),
                typeof(BancoItauCob400DdpHeaderRetorno),
                typeof(BancoItauCob400DdpDetalhe1Retorno),
                typeof(BancoItauCob400DdpTrailerRetorno));
        }

        /// <summary>
        /// Header and trailer are tested first, which also applies the "COBRANCA" rejection to
        /// every line. Detail is tested next. Anything else stops the read with an exception that
        /// quotes the line.
        /// </summary>
        private Type RecordSelector(MultiRecordEngine engine, string recordString)
        {
            Type tipoValido;
            if (ValidaHeadersTrailers(recordString, out tipoValido))
                return tipoValido;

            if (ValidaDetalhes(recordString, out tipoValido))
                return tipoValido;

            throw new Exception("Não foi possível identificar o registro do arquivo para a linha [" + recordString + "]");
        }

        private bool ValidaDetalhes(string recordString, out Type type1)
        {
            if (SeForDetalhe1(recordString))
            {
                type1 = typeof(BancoItauCob400DdpDetalhe1Retorno);
                return true;
            }

            type1 = null;
            return false;
        }

        private static bool SeForDetalhe1(string recordString)
        {
            // A line counts as a detail only when it starts with "101" or "102".
            return recordString.StartsWith("101") || recordString.StartsWith("102");
        }

        private bool ValidaHeadersTrailers(string recordString, out Type type)
        {
            // The text is searched anywhere in the line and before any type test. A line of any
            // kind that contains it aborts the whole read.
            var texto = "COBRANCA";
            if (recordString.Contains(texto))
                throw new Exception("Arquivo incompatível com o layout! Permitido apenas arquivo de desconto");

            if (SeForHeaderDoArquivo(recordString))
            {
                type = typeof(BancoItauCob400DdpHeaderRetorno);
                return true;
            }

            if (SeForTrailerDoArquivo(recordString))
            {
                type = typeof(BancoItauCob400DdpTrailerRetorno);
                return true;
            }

            type = null;
            return false;
        }

        private static bool SeForHeaderDoArquivo(string recordString)
        {
            // The line must start with "0", then the integer value of EnumTipoDeArquivo.Retorno,
            // then "RETORNO". Characters 77 to 79 must also be "341". Because of the &&, Substring
            // runs only after the prefix matches, and it throws on a line shorter than 79
            // characters.
            return recordString.StartsWith(string.Format("{0}{1}{2}", "0",
                    ((int)EnumTipoDeArquivo.Retorno).To<int>(), "RETORNO"))
                   && recordString.Substring(76, 3).Equals("341");
        }

        private static bool SeForTrailerDoArquivo(string recordString)
        {
            // The line must start with "9" plus the integer value of EnumTipoDeArquivo.Retorno,
            // and characters 5 to 7 must be "341".
            return recordString.StartsWith(string.Format("{0}{1}", "9",
                    ((int)EnumTipoDeArquivo.Retorno).To<int>()))
                   && recordString.Substring(4, 3).Equals("341");
        }

        protected override IEnumerable CrieListaDeRegistros()
        {
            // Building records to write is not supported, so this reader cannot produce a file.
            throw new NotSupportedException();
        }
    }
}
