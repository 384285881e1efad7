/*
 * Builds the records of a CNAB 400 remittance file for the account's billing documents: one
 * header, one detail record per document and one trailer, written by a FileHelpers
 * MultiRecordEngine over those three record types. Every record takes its sequence number from one
 * shared counter, so building them in the order header, details, trailer numbers the file
 * continuously. Each detail is first filled from the document and the account, then the protest,
 * fine and interest messages overwrite some of its fields, and finally a document whose assignor
 * differs from the boleto replaces agency and account. The header reads its company name and
 * account data from the first document.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

using FileHelpers;

using MeldeVel.Infra.Arquivos.Arquivos;
using MeldeVel.Infra.Arquivos.Bancos;
using MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoItau.Cnab400Guanabara.Registros;
using MeldeVel.Infra.Tipos.Extensoes;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoItau.Cnab400Guanabara
{
    public class RemessaBancoItauCob400Guanabara : BaseGerarArquivoRemessaCobranca
    {
        /// <summary>
        /// A new instance starts at 0, and each call to ObterSequencialRegistroNoArquivo increments
        /// the counter before using it: the header gets 1, N details get 2 to N+1 and the trailer
        /// gets N+2.
        /// </summary>
        private int SequencialRegistroArquivo { get; set; }

        public RemessaBancoItauCob400Guanabara()
        {
            LayoutBancario = new BancoItauCob400LayoutGuanabara();
        }

        protected override MultiRecordEngine CrieEngineDeGeracaoDoArquivo()
        {
            // Every object added in CrieListaDeRegistros must be one of these three types for the
            // engine to write it.
            return new MultiRecordEngine(typeof(BancoItauCob400HeaderGuanabara), typeof(BancoItauCob400Detalhe1Guanabara), typeof(BancoItauCob400TrailerGuanabara));
        }

        protected override IEnumerable CrieListaDeRegistros()
        {
            List<object> listaDeRegistros = new List<object>();

            // This order fixes the sequence numbers, since each step takes the next counter value.
            AdicioneHeader(listaDeRegistros);
            AdicioneRegistros(listaDeRegistros);
            AdicioneTrailler(listaDeRegistros);

            return listaDeRegistros;
        }

        private void AdicioneHeader(List<object> listaDeRegistros)
        {
            BancoItauCob400HeaderGuanabara registroHeader = ObterRegistroHeaderArquivo();
            listaDeRegistros.Add(registroHeader);
        }

        private void AdicioneRegistros(List<object> listaDeRegistros)
        {
            // Details follow the document list order, which also sets their sequence numbers.
            foreach (var documento in ContaCorrenteCobranca.DocumentosCobranca)
            {
                BancoItauCob400Detalhe1Guanabara registroDetalhe1 = ObterRegistroDetalhe1(documento);
                listaDeRegistros.Add(registroDetalhe1);
            }
        }

        private BancoItauCob400Detalhe1Guanabara ObterRegistroDetalhe1(DocumentoCobranca documento)
        {
            // SequencialArquivo is taken inside this initializer, so each detail consumes one
            // counter value; DataDesconto holds the due date only when ValorDesconto is above zero
            // and is empty otherwise; ValorMora starts as JurosPorDia and may be replaced below.
            var registroDetalhe1 = new BancoItauCob400Detalhe1Guanabara
            {
                AgenciaCedente = ContaCorrenteCobranca.ContaCedente.NumeroDaAgencia,
                ContaCorrenteCedente = ContaCorrenteCobranca.ContaCedente.NumeroDaConta,
                CodigoInscricaoCedente = ObterTipoDeInscricao(ContaCorrenteCobranca.Cedente.TipoDeInscricao),
                NumeroInscricaoCedente = ContaCorrenteCobranca.Cedente.CnpjCpf.NoSimbols(),
                BancoCobranca = "612",
                AgenciaCobranca = ContaCorrenteCobranca.ContaCedente.NumeroDaAgencia,
                Aceite = documento.Aceito,
                Ocorrencia = ContaCorrenteCobranca.AcaoRemessa,
                Instrucao1 = documento.CodigoInstrucao1,
                Instrucao2 = documento.CodigoInstrucao2,
                DataEmissao = documento.DataDocumento.ConverteDataParaString("ddMMyy"),
                DataVencimento = documento.DataVencimento.ConverteDataParaString("ddMMyy"),
                SeuNumero = documento.NumeroDocumento.RemoveCharacter("_", " "),
                ValorDoTitulo = documento.ValorDocumento,
                CodigoInscricaoSacado = ObterTipoDeInscricao(documento.Sacado.TipoDeInscricao),
                NumeroInscricaoSacado = documento.Sacado.CnpjCpf.NoSimbols(),
                NomeSacado = documento.Sacado.Nome.NoAccents().NoSimbols(),
                LogradouroSacado = ObterEnderecoCompletoDoSacado(documento),
                BairroSacado = documento.Sacado.BairroDoFavorecido.NoAccents().ToUpper().NoSimbols(),
                CepSacado = documento.Sacado.Cep.NoAccents().NoSimbols(),
                CidadeSacado = documento.Sacado.Cidade.NoAccents().ToUpper().NoSimbols(),
                EstadoSacado = documento.Sacado.Uf.ToUpper(),
                DataDesconto = documento.ValorDesconto > 0 ? documento.DataVencimento.ToString("ddMMyy") : "",
                ValorDesconto = documento.ValorDesconto,
                EspecieTitulo = documento.TipoDocumento,
                SequencialArquivo = ObterSequencialRegistroNoArquivo().ToString(),
                ValorMora = documento.JurosPorDia,
                ValorAbatimento = documento.ValorAbatimento,
                NumeroCarteira = documento.Carteira,
                ParametroMovimento = ContaCorrenteCobranca.OutrasInformacoes1,
                NossoNumeroCorrespondente = documento.NossoNumero.NoSimbols()
            };
            // These run after the initializer and overwrite Instrucao1, Instrucao2, the fine
            // fields and ValorMora only when a matching message exists.
            PreeencherProtesto(registroDetalhe1, documento);
            PreencherMulta(registroDetalhe1, documento);
            PreencherJuros(registroDetalhe1, documento);

            // Sobrepõe as informações que estão diferentes no boleto
            if (documento.CendenteDifBoleto)
            {
                // For a document whose assignor differs from the boleto, both agency fields take
                // the part before the hyphen of the document's own agency, and the account is
                // taken from the document.
                registroDetalhe1.AgenciaCedente = documento.AgenciaCedente.Split('-')[0];
                registroDetalhe1.ContaCorrenteCedente = ExtensoesDeString.RemovaSimbolos(documento.ContaCedente);
                registroDetalhe1.AgenciaCobranca = documento.AgenciaCedente.Split('-')[0];
            }

            return registroDetalhe1;
        }

        private void PreeencherProtesto(BancoItauCob400Detalhe1Guanabara registroDetalhe1, DocumentoCobranca documento)
        {
            List<DestinoMensagenEnum> destino = new List<DestinoMensagenEnum> { DestinoMensagenEnum.BoletoERemessa, DestinoMensagenEnum.Remessa };
            // Only the first protest message aimed at BoletoERemessa or Remessa counts; later ones
            // are ignored.
            IMensagem mensagem = documento.Mensagens.FirstOrDefault(x => x.TipoEnum == TipoMensagemEnum.Protesto && destino.Contains(x.DestinoEnum));

            if (mensagem == null) return;

            // Both instruction codes from the document are replaced: Instrucao1 gets the literal
            // "09" and Instrucao2 the protest days as two digits, so 5 days gives "05".
            registroDetalhe1.Instrucao1 = "09";
            registroDetalhe1.Instrucao2 = mensagem.DiasAplicar.ToString("00");
        }

        private void PreencherMulta(BancoItauCob400Detalhe1Guanabara registroDetalhe1, DocumentoCobranca documento)
        {
            // Invariant culture makes this exactly "0", the code written when neither percentage
            // nor value is positive.
            string naoAplicarMulta = decimal.Zero.ToString(CultureInfo.InvariantCulture);
            string multaPercentual = "2";
            string multaValor = "1";


            List<DestinoMensagenEnum> destino = new List<DestinoMensagenEnum> { DestinoMensagenEnum.BoletoERemessa, DestinoMensagenEnum.Remessa };
            IMensagem multa = documento.Mensagens.FirstOrDefault(x => x.TipoEnum == TipoMensagemEnum.Multa && destino.Contains(x.DestinoEnum));

            if (multa == null) return;

            // A percentage takes priority over a value: Percentual 2 and Valor 10 give code "2"
            // and amount 2, while Percentual 0 and Valor 10 give code "1" and amount 10.
            var codigoMulta = multa.Percentual > decimal.Zero ? multaPercentual : multa.Valor > decimal.Zero ? multaValor : naoAplicarMulta;
            var multaPercentualOuValor = multa.Percentual > decimal.Zero ? multa.Percentual : multa.Valor > decimal.Zero ? multa.Valor : decimal.Zero;

            registroDetalhe1.PercentualMuta = multaPercentualOuValor;
            registroDetalhe1.CodigoMulta = codigoMulta;
        }

        private void PreencherJuros(BancoItauCob400Detalhe1Guanabara registroDetalhe1, DocumentoCobranca documento)
        {
            List<DestinoMensagenEnum> destino = new List<DestinoMensagenEnum> { DestinoMensagenEnum.BoletoERemessa, DestinoMensagenEnum.Remessa };
            // Same selection rule as protest: the first interest message aimed at BoletoERemessa
            // or Remessa.
            IMensagem juros = documento.Mensagens.FirstOrDefault(x => x.TipoEnum == TipoMensagemEnum.Juros && destino.Contains(x.DestinoEnum));

            if (juros == null) return;

            // The message's Valor replaces the JurosPorDia set in the initializer.
            registroDetalhe1.ValorMora = juros.Valor;

        }

        private static string ObterEnderecoCompletoDoSacado(DocumentoCobranca documento)
        {
            // string.Concat writes null parts as empty, so missing parts leave only their
            // separators, e.g. type "RUA", street "A", number "10", no complement and district
            // "CENTRO" give "RUA A, 10 - -CENTRO".
            var enderecoSacado = string.Concat(
            documento.Sacado?.TipoDeEndereco?.EmMaisculo().RemovaAcentos() ?? null,
            " ",
            documento.Sacado?.Endereco?.EmMaisculo().RemovaAcentos() ?? null,
            ", ",
            documento.Sacado?.NumeroDoEndereco?.EmMaisculo().RemovaAcentos() ?? null,
            " - ",
            documento.Sacado?.ComplementoDoEndereco?.EmMaisculo().RemovaAcentos() ?? null,
            "-",
            documento.Sacado?.BairroDoFavorecido?.EmMaisculo().RemovaAcentos() ?? null);

            // Trim removes only leading and trailing spaces; separators around empty middle parts
            // stay.
            return enderecoSacado.Trim();
        }

        private void AdicioneTrailler(List<object> listaDeRegistros)
        {
            BancoItauCob400TrailerGuanabara registroTrailler = ObterTrailer();
            listaDeRegistros.Add(registroTrailler);
        }

        private BancoItauCob400TrailerGuanabara ObterTrailer()
        {
            // Built last, so it takes the highest sequence number in the file.
            return new BancoItauCob400TrailerGuanabara
            {
                SequencialArquivo = ObterSequencialRegistroNoArquivo().To<string>()
            };
        }

        private BancoItauCob400HeaderGuanabara ObterRegistroHeaderArquivo()
        {
            // Looks for a custom field on the first document whose name matches
            // CampoNomeCedenteRemessa regardless of case; with no documents the result is null.
            IMeusCampos meusCampos = ContaCorrenteCobranca.DocumentosCobranca.FirstOrDefault()?.MeusCampos
                .FirstOrDefault(x => x.Nome?.ToUpper() == ContaCorrenteCobranca.CampoNomeCedenteRemessa.ToUpper());

            // Without a non-empty custom field value, the assignor's name is used instead, after
            // RemoverAcentos and ToUpper.
            var nomeEmpresa = string.IsNullOrEmpty(meusCampos?.Valor?.ToString()) ? ContaCorrenteCobranca.Cedente.Nome?.RemoverAcentos().ToUpper() : meusCampos?.Valor?.ToString().ToUpper();

            // A new empty document stands in when the list is empty, so the check below still has
            // an object to read.
            var documento = ContaCorrenteCobranca.DocumentosCobranca.FirstOrDefault() ?? new DocumentoCobranca();

            var agencia = ContaCorrenteCobranca.ContaCedente.NumeroDaAgencia.Split('-')[0];
            // The account is the part before the hyphen followed by the separate check digit.
            var conta = ContaCorrenteCobranca.ContaCedente.NumeroDaConta.Split('-')[0] + ContaCorrenteCobranca.ContaCedente.DigitoVerificadorDaConta;


            // The first document decides the header's agency and account, just as the details do
            // for each document.
            if (documento.CendenteDifBoleto)
            {
                agencia = documento.AgenciaCedente.Split('-')[0];
                conta = ExtensoesDeString.RemovaSimbolos(documento.ContaCedente);
            }

            // DataGeracao is today's date as ddMMyy, and the header takes the first sequence
            // number when built first.
            return new BancoItauCob400HeaderGuanabara
            {
                CodigoBanco = "612",
                CodigoRemessa = EnumTipoDeArquivo.Remessa.To<int>(),
                LiteralRemessa = "REMESSA",
                LiteralServico = "COBRANCA",
                TipoDeServico = "01",
                Agencia = agencia,
                ContaCliente = conta,
                DataGeracao = DateTime.Today.ToString("ddMMyy"),
                NomeDaEmpresa = nomeEmpresa,
                NomeDoBanco = "GUANABARA",
                SequencialArquivo = ObterSequencialRegistroNoArquivo().ToString()
            };
        }

        private int ObterSequencialRegistroNoArquivo()
        {
            // Pre-increment returns the new value, so numbering starts at 1.
            return ++SequencialRegistroArquivo;
        }

        private string ObterTipoDeInscricao(EnumTipoDeInscricaoGenerico cendenteTipoDeInscricao)
        {
            // Only Cpf and Cnpj have their own codes; every other inscription type is written as
            // "0".
            switch (cendenteTipoDeInscricao)
            {
                case EnumTipoDeInscricaoGenerico.Cpf:
                    return "1";
                case EnumTipoDeInscricaoGenerico.Cnpj:
                    return "2";
                default:
                    return "0";
            }
        }
    }
}
