/*
 * Builds a Banestes CNAB 400 remittance as a flat list of records, which a FileHelpers
 * MultiRecordEngine then writes out. The list holds one header, one type-1 detail per collection
 * document in ContaCorrenteCobranca, then one trailer. Every record takes its sequence number from
 * a single counter kept in the instance, so the call order in CrieListaDeRegistros fixes the
 * numbering. Each detail is first filled from the document's issuer, payer and account data. The
 * guarantor, fine, interest, protest and discount steps then amend it, using messages aimed at the
 * remittance.
 */
using FileHelpers;
using MeldeVel.Infra.Arquivos.Arquivos;
using MeldeVel.Infra.Arquivos.Bancos;
using MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoBanestes.Cnb400.Registros;
using MeldeVel.Infra.Tipos.Extensoes;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoBanestes.Cnb400
{
    public class RemessaBancoBanestesCob400 : BaseGerarArquivoRemessaCobranca
    {
        /// <summary>
        /// Holds the last sequence number handed out. It starts at 0 and only
        /// ObterSequencialRegistroNoArquivo raises it.
        /// </summary>
        private int SequencialRegistroArquivo { get; set; }
        public RemessaBancoBanestesCob400()
        {
            LayoutBancario = new BancoBanestesCob400Layout();
        }

        /// <summary>
        /// The engine is told the three record classes it may write, and the list from
        /// CrieListaDeRegistros holds only instances of these.
        /// </summary>
        protected override MultiRecordEngine CrieEngineDeGeracaoDoArquivo() => new MultiRecordEngine(typeof(BancoBanestesCob400Header), typeof(BancoBanestesCob400Detalhe1), typeof(BancoBanestesCob400Trailer));

        protected override IEnumerable CrieListaDeRegistros()
        {
            var listaDeRegistros = new List<object>();

            // Order matters because header, details and trailer draw from the same counter. With 3
            // documents the header gets 1, the details get 2, 3 and 4, and the trailer gets 5, so
            // the trailer's number equals the total record count.
            AdicioneHeader(listaDeRegistros);
            AdicioneRegistros(listaDeRegistros);
            AdicioneTrailler(listaDeRegistros);

            return listaDeRegistros;
        }

        private void AdicioneTrailler(List<object> listaDeRegistros)
        {
            var trailer = ObterTrailer();
            listaDeRegistros.Add(trailer);
        }

        private BancoBanestesCob400Trailer ObterTrailer()
        {
            var registroTrailer = new BancoBanestesCob400Trailer()
            {
                SequencialArquivo = ObterSequencialRegistroNoArquivo().ToString()
            };

            return registroTrailer;
        }

        private void AdicioneRegistros(List<object> listaDeRegistros)
        {
            foreach (var documento in ContaCorrenteCobranca.DocumentosCobranca)
            {
                // registro tipo 1 para títulos e cobrança 0000
                var detalheTitulo = ObterRegistroDetalhe1(documento);
                listaDeRegistros.Add(detalheTitulo);
            }
        }

        /// <summary>
        /// Increments the shared counter first and then returns the new value, so the first caller
        /// on a fresh instance gets 1.
        /// </summary>
        private int ObterSequencialRegistroNoArquivo()
        {
            var sequencial = SequencialRegistroArquivo + 1;
            SequencialRegistroArquivo = sequencial;
            return sequencial;
        }

        /// <summary>
        /// Any inscription type other than CNPJ, including unexpected values, is written as the CPF
        /// code "01".
        /// </summary>
        private string ObterTipoDeInscricao(EnumTipoDeInscricaoGenerico tipoDeInscricao) => tipoDeInscricao == EnumTipoDeInscricaoGenerico.Cnpj ? TipoDeInscricaoBancoBanestes.Cnpj : TipoDeInscricaoBancoBanestes.Cpf;

        private BancoBanestesCob400Detalhe1 ObterRegistroDetalhe1(DocumentoCobranca documento)
        {
            // The initializer calls ObterSequencialRegistroNoArquivo, so each detail uses up one
            // sequence number when it is created. Payer name, address, district and city pass
            // through the accent and symbol helpers and ToUpper before the fixed-width writer sees
            // them.
            var registroDetalhe = new BancoBanestesCob400Detalhe1()
            {
                CodigoDoBanco = "021",
                TipoDeInscricaoEmpresa = ObterTipoDeInscricao(documento.Cedente.TipoDeInscricao),
                InscricaoEmpresa = documento.Cedente.CnpjCpf.NoSimbols(),
                ContaCorrente = ObterContaCorrente(),
                CodigoCarteira = documento.Carteira,
                DataVencimento = documento.DataVencimento,
                DataEmissao = documento.DataDocumento,
                ValorDoTitulo = documento.ValorDocumento,
                NossoNumero = ObterNossoNumero(documento),
                NumeroDoDocumento = documento.NumeroDocumento.RemoveCharacter("_", " "),
                NumeroParcelaCarnet = documento.NumeroDaParcelaDoCarne.ToString(),
                SeuNumero = documento.NumeroControle,
                CodigoOcorrencia = ContaCorrenteCobranca.AcaoRemessa,
                Aceite = documento.Aceito,
                Especie = documento.TipoDocumento,
                TipoInscricaoSacado = ObterTipoDeInscricao(documento.Sacado.TipoDeInscricao),
                InscricaoSacado = documento.Sacado.CnpjCpf.RemovaSimbolos(),
                NomeSacado = documento.Sacado.Nome.RemovaAcentos().RemovaSimbolos().ToUpper(),
                EnderecoSacado = ObterEnderecoDoSacado(documento).ToUpper(),
                BairroSacado = documento.Sacado.BairroDoFavorecido.NoAccents().ToUpper(),
                CidadeSacado = documento.Sacado.Cidade.RemovaAcentos().RemovaSimbolos().ToUpper(),
                CepSacado = documento.Sacado.Cep.RemovaSimbolos(),
                UfSacado = documento.Sacado.Uf.ToUpper(),
                SequencialArquivo = ObterSequencialRegistroNoArquivo().ToString(),
                AgenciaCobranca = ObterAgenciaCobradora(documento)
            };

            // These steps run after the initializer and only set the fields their matching message
            // calls for. When a step finds no message, its fields keep the record class defaults,
            // except protest, which always writes a code.
            PreencherScadorAvalista(registroDetalhe, documento);
            PreencherMulta(registroDetalhe, documento);
            PreencherJuros(registroDetalhe, documento);
            PreencherProtesto(registroDetalhe, documento);
            PreencherDescontoPorDiaDeAntecipacao(registroDetalhe, documento);

            return registroDetalhe;
        }

        private string ObterAgenciaCobradora(DocumentoCobranca documentoCobranca)
        {
            // Only BancoEmiteBoleto decides this value: "00000" when the bank issues the boleto,
            // "00501" otherwise.
            return documentoCobranca.BancoEmiteBoleto ? "00000" : "00501";
        }

        private void PreencherScadorAvalista(BancoBanestesCob400Detalhe1 detalheTitulo, DocumentoCobranca documento)
        {
            // No guarantor fields are written when the guarantor has no CPF/CNPJ. The
            // SacadorAvalista object itself is still dereferenced here, so it must not be null.
            if (string.IsNullOrEmpty(documento.SacadorAvalista.CnpjCpf))
                return;

            detalheTitulo.TipoInscricaoSacador = ObterTipoDeInscricao(documento.SacadorAvalista.TipoDeInscricao);
            detalheTitulo.InscricaoSacador = documento.SacadorAvalista.CnpjCpf.NoSimbols();
        }

        private string ObterContaCorrente()
        {
            // Split() with no arguments splits on whitespace, so only the text before the first
            // space is kept before the check digit is appended. For example, "123456 A" with digit
            // "7" gives "1234567".
            return ContaCorrenteCobranca.ContaCedente.NumeroDaConta.Split()[0] + ContaCorrenteCobranca.ContaCedente.DigitoVerificadorDaConta;
        }

        private string ObterNossoNumero(DocumentoCobranca documento)
        {
            // The document's own number is sent when the bank neither issues the boleto nor
            // generates the number, or when the action is anything other than "01". For action
            // "01" with the bank issuing or numbering, "0" is sent instead.
            return (!documento.BancoEmiteBoleto && !documento.BancoGeraNossoNumero) || (ContaCorrenteCobranca.AcaoRemessa != "01")
                ? documento.NossoNumero.NoSimbols()
                : decimal.Zero.ToString(CultureInfo.InvariantCulture);
        }

        private static string ObterEnderecoDoSacado(DocumentoCobranca documento)
        {
            // Produces "type street, number - complement" with accents removed and only the ends
            // trimmed. For example, "RUA", "DAS FLORES", "10" and "APTO 2" give "RUA DAS FLORES,
            // 10 - APTO 2"; the caller then upper-cases it.
            return $"{documento.Sacado.TipoDeEndereco.NoAccents()} {documento.Sacado.Endereco.NoAccents()}, {documento.Sacado.NumeroDoEndereco.NoAccents()} - {documento.Sacado.ComplementoDoEndereco.NoAccents()}".Trim();
        }

        private void PreencherProtesto(BancoBanestesCob400Detalhe1 detalhe, DocumentoCobranca documento)
        {
            var destinos = new List<DestinoMensagenEnum>() { DestinoMensagenEnum.BoletoERemessa, DestinoMensagenEnum.Remessa };
            // Unlike interest, fine and discount, protest also needs GerarMensagem to be true.
            // Only messages aimed at the remittance or at both boleto and remittance count, and
            // the first match wins.
            var protesto = documento.Mensagens.FirstOrDefault(x => x.TipoEnum == TipoMensagemEnum.Protesto && destinos.Contains(x.DestinoEnum) && x.GerarMensagem);
            // With no protest message, code P7 and "00" days are written. With one, P6 is written
            // plus DiasProtesto as two digits, so 5 gives "05".
            if (protesto == null)
            {
                detalhe.Instrucao1 = "P7";
                detalhe.Instrucao2 = decimal.Zero.ToString("00");
            }
            else
            {
                detalhe.Instrucao1 = "P6";
                detalhe.Instrucao2 = documento.DiasProtesto.ToString("00");
            }
        }
        private void PreencherJuros(BancoBanestesCob400Detalhe1 detalhe, DocumentoCobranca documento)
        {
            var destinos = new List<DestinoMensagenEnum>() { DestinoMensagenEnum.BoletoERemessa, DestinoMensagenEnum.Remessa };
            // The first interest message aimed at the remittance, or at both boleto and
            // remittance, wins.
            var juros = documento.Mensagens.FirstOrDefault(x => x.TipoEnum == TipoMensagemEnum.Juros && destinos.Contains(x.DestinoEnum));
            if (juros == null)
            {
                detalhe.CodigoJuros = "9"; // 9 - Não cobrar juros.
            }
            else
            {
                // The interest type is chosen by comparing CodigoInstrucao with
                // TipoMultaEnum.ValorFixo. A match picks the fixed Valor, and any other code,
                // including an unknown one, picks Percentual.
                var cobrarJurosValor = juros.CodigoInstrucao.To<int>() == Enums.TipoMultaEnum.ValorFixo.To<int>();
                // 0 = Valor; 1 = Percentual; 9 = isento.
                detalhe.CodigoJuros = cobrarJurosValor ? "0" : "1";
                // Aceita até 10 posições, podendo ser valor ou percentual
                // 1.9 *100 = 190 -> 0000000190
                // 1.3234623 (Valor = Valor/30 (D))
                detalhe.ValorJuros = cobrarJurosValor ? juros.Valor : juros.Percentual;
            }
        }
        private void PreencherMulta(BancoBanestesCob400Detalhe1 detalhe, DocumentoCobranca documento)
        {
            var destinos = new List<DestinoMensagenEnum>() { DestinoMensagenEnum.BoletoERemessa, DestinoMensagenEnum.Remessa };
            // When there is no fine message nothing is written, not even an exempt code.
            var multa = documento.Mensagens.FirstOrDefault(x => x.TipoEnum == TipoMensagemEnum.Multa && destinos.Contains(x.DestinoEnum));
            if (multa == null)
                return;

            // Uses the same decision rule as interest: CodigoInstrucao equal to
            // TipoMultaEnum.ValorFixo means a fixed value, anything else means a percentage.
            var cobrarMultaValor = multa.CodigoInstrucao.To<int>() == Enums.TipoMultaEnum.ValorFixo.To<int>();
            // Aceita até 10 posições, podendo ser valor ou percentual
            // 1.9 *100 = 190 -> 0000000190
            // 1.3234623 (Valor = Valor/30 (D))
            // 0 = Valor; 1 = Percentual; 2 = Isento
            detalhe.CodigoMulta = cobrarMultaValor ? "0" : "1";
            // Unlike interest, the fine is turned into text here. "N2" formats it in the current
            // culture, so 2.5 becomes "2.50" or "2,50", and the result then goes through
            // NoSimbols.
            detalhe.ValorMulta = cobrarMultaValor ? multa.Valor.ToString("N2").NoSimbols() : multa.Percentual.ToString("N2").NoSimbols();
        }

        private void PreencherDescontoPorDiaDeAntecipacao(BancoBanestesCob400Detalhe1 detalhe, DocumentoCobranca documento)
        {
            var destinos = new List<DestinoMensagenEnum>() { DestinoMensagenEnum.BoletoERemessa, DestinoMensagenEnum.Remessa };
            var desconto = documento.Mensagens.FirstOrDefault(x => x.TipoEnum == TipoMensagemEnum.Desconto && destinos.Contains(x.DestinoEnum));
            if (desconto == null)
                return;

            // Discount sends only the message's Valor, never a percentage. The limit date is
            // written as six digits: day, month and two-digit year.
            detalhe.ValorDesconto = desconto.Valor;
            detalhe.DataLimiteDesconto = desconto.Data.ToString("ddMMyy");
        }

        private void AdicioneHeader(List<object> listaDeRegistros)
        {
            // registro tipo 0 para Header do Arquivo
            var header = ObterRegistroHeaderArquivo();
            listaDeRegistros.Add(header);
        }

        private BancoBanestesCob400Header ObterRegistroHeaderArquivo()
        {
            // The header's sequence number is taken here, and since AdicioneHeader runs first it
            // is 1 on a fresh instance. DataGeracao is today's local date, and the literal depends
            // on the account's wallet code.
            var header = new BancoBanestesCob400Header()
            {
                Banco = "021",
                NomeDoBanco = "BANESTES S.A",
                TipoDeServico = "01",
                Operacao = EnumTipoDeArquivo.Remessa.To<int>().ToString(),
                LiteralRemessa = ContaCorrenteCobranca.Carteira.Codigo == "1" ? "REMESSA" : "CARNET",
                LiteralServico = "COBRANCA",
                ContaCorrente = ObterContaCorrente(),
                NomeDaEmpresa = ContaCorrenteCobranca.Cedente.Nome.NoAccents().RemovaSimbolos().ToUpper(),
                DataGeracao = DateTime.Today,
                SequencialArquivo = ObterSequencialRegistroNoArquivo().ToString()
            };
            return header;
        }
    }
}
