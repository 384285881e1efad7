/*
 * Shows the newest lines of one service's daily log file in a black text box, refreshed by a
 * timer, and lets the user start, stop or restart that service and edit its run interval and, for
 * the REST API, its port and token. The constructor reads the log once, and the host form's Shown
 * event then turns the timer on. Each tick rebuilds today's file name, reads the last
 * NumeroMaximoDeLinhas lines through ReverseLineReader, colours keywords, and asks the host form
 * to refresh the status label and button states. Start and restart write the edited interval into
 * the static ServiceConfig and save it before asking for confirmation, and the token button saves
 * a new token at once.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using DevExpress.Utils;
using MeldeVel.Infra.Tipos.Extensoes;
using MeldeVel.Service;
using MeldeVel.Service.Configuration;
using MeldeVel.Service.Servicos;
using MeldeVel.Service.Servicos.Utils;
using MeldeVel.Service.Servicos.Api;
using MeldeVel.Service.Servicos.Cobranca;
using MeldeVel.Service.Servicos.ConciliacaoBancaria;
using MeldeVel.Service.Servicos.ConciliacaoCartao;
using MeldeVel.Service.Servicos.IntegracaoVanApi;
using MeldeVel.Service.Servicos.Pagamento;
using log4net;
using Obberel.UI.Helpers.Extentions;

namespace MeldeVel.Service
{
	/// <summary>
	/// Each instance is bound to a single DefinicaoDeServico, which picks the log file name, the
	/// ServiceConfig entry and which fields are visible.
	/// </summary>
	public class LeituraDeLogUserControl : UserControl
	{
		/// <summary>
		/// Read on every tick by ObterLinasDoArquivo, so a new value changes how many lines the
		/// next refresh keeps.
		/// </summary>
		public int NumeroMaximoDeLinhas { get; set; } = 50;
		/// <summary>
		/// Receives only errors that are logged rather than shown: a failed highlight in
		/// SetColorsFor and a failed token save.
		/// </summary>
		private static readonly ILog Log = LogManager.GetLogger(typeof(LeituraDeLogUserControl).Name);
		/// <summary>
		/// The host form shows every error and confirmation, fills the status label and enables or
		/// disables the three service buttons.
		/// </summary>
		private readonly TelaDeAdministracaoDosServicos _administracaoDosServicos;
		private readonly DefinicaoDeServico _definicaoDeServico;

		private Obberel.UI.Button reiniciarButton;
		private Obberel.UI.Button pararButton;
		private Obberel.UI.Button iniciarButton;
		private RichTextBox logDosArquivos;
		private Obberel.UI.StaticText statusDoServicoStatic;
		private Obberel.UI.StaticText linhasStatic;
		private Obberel.UI.EditText linhasDoLogEdit;
		private Obberel.UI.CheckBox pararLogCheckBox;
		/// <summary>
		/// A Windows Forms timer raises Tick on the UI thread, so the tick handler can update
		/// controls directly; its 800 ms interval is set in InitializeComponent.
		/// </summary>
		private System.Windows.Forms.Timer leituraDoArquivoTimer;
		private System.ComponentModel.IContainer components = null;
		private Obberel.UI.StaticText nomeDoArquivoDeLogStatis;
		private Obberel.UI.EditText tempoExecucaoEdit;
		private Obberel.UI.StaticText tempoParaExecucaoStatic;
		private Obberel.UI.EditText tokenApiEd;
		private Obberel.UI.StaticText tokenApiLb;
		private Obberel.UI.Button tokenButton;
        private Obberel.UI.EditText portaApiEdt;
        private Obberel.UI.StaticText portaApiLb;

        public LeituraDeLogUserControl()
		{
			InitializeComponent();
			// Copies the property's default into the edit box, so both start at 50.
			linhasDoLogEdit.EditValue = NumeroMaximoDeLinhas;
		}

		public LeituraDeLogUserControl(TelaDeAdministracaoDosServicos administracaoDosServicos, DefinicaoDeServico definicaoDeServico)
			: this()
		{
			_administracaoDosServicos = administracaoDosServicos;
			_definicaoDeServico = definicaoDeServico;

			// The first read runs by hand so the log, status label and buttons are filled before
			// the form appears. The timer stays off until the host form's Shown event, so no tick
			// fires while the host is still being built.
			leituraDoArquivoTimer_Tick(leituraDoArquivoTimer, EventArgs.Empty);

			leituraDoArquivoTimer.Enabled = false;

			_administracaoDosServicos.Shown += _administracaoDosServicos_Shown;

			// The monitor service has no run interval of its own, so the interval field is hidden
			// for it. It is also the only service exempt from the 15-second minimum in
			// SetTempoExecucaoServico.
			tempoParaExecucaoStatic.Visible =
			tempoExecucaoEdit.Visible =
				definicaoDeServico.NomeDoServico != IntegrationBankServiceMonitor.DefinicaoDeServico.NomeDoServico;

            // Port, token and token generation apply only to the REST API service.
            tokenButton.Visible =tokenApiLb.Visible = tokenApiEd.Visible =
            portaApiEdt.Visible = portaApiLb.Visible =
                definicaoDeServico.NomeDoServico == MeldeVel.Service.Servicos.Api.BankPlusApiRest.DefinicaoDeServico.NomeDoServico;

            // Runs after the visibility rules, filling the interval field and, for the API, the
            // token and port fields from ServiceConfig.
            GetTempoParaExecucao();
		}

		/// <summary>
		/// ServiceConfig keeps intervals in milliseconds, and the field shows seconds. Integer
		/// division drops any remainder, so 15500 ms shows as 15. A service not listed here leaves
		/// the field empty.
		/// </summary>
		private void GetTempoParaExecucao()
		{
			// Service names are read from static DefinicaoDeServico objects rather than constants,
			// so each case matches through a when guard with ==.
			switch (_definicaoDeServico.NomeDoServico)
			{
				case var nome when nome == BankPlusGeracaoDeBoleto.DefinicaoDeServico.NomeDoServico:
					tempoExecucaoEdit.EditValue = ServiceConfig.TempoExecucaoGeracaoBoleto / 1000;
					break;
				case var nome when nome == BankPlusGeracaoDeRemessaDeCobranca.DefinicaoDeServico.NomeDoServico:
					tempoExecucaoEdit.EditValue = ServiceConfig.TempoExecucaoRemessaCobranca / 1000;
					break;
				case var nome when nome == BankPlusImpressaoDeBoleto.DefinicaoDeServico.NomeDoServico:
					tempoExecucaoEdit.EditValue = ServiceConfig.TempoExecucaoImpressaoBoleto / 1000;
					break;
				case var nome when nome == BankPlusEnvioDeEmail.DefinicaoDeServico.NomeDoServico:
					tempoExecucaoEdit.EditValue = ServiceConfig.TempoExecucaoEnvioEmail / 1000;
					break;
				case var nome when nome == BankPlusEnvioDeTempateEmail.DefinicaoDeServico.NomeDoServico:
					tempoExecucaoEdit.EditValue = ServiceConfig.TempoExecucaoEnvioTemplateEmail / 1000;
					break;
				case var nome when nome == BankPlusImportacaoDeRetornoDeCobranca.DefinicaoDeServico.NomeDoServico:
					tempoExecucaoEdit.EditValue = ServiceConfig.TempoExecucaoImportacaoRetorno / 1000;
					break;
				case var nome when nome == BankPlusProcessamentoDeRetornoDeCobranca.DefinicaoDeServico.NomeDoServico:
					tempoExecucaoEdit.EditValue = ServiceConfig.TempoExecucaoProcessamentoRetorno / 1000;
					break;
                // Only the API case also loads the token and port, matching the fields that the
                // constructor shows for that service.
                case var nome when nome == MeldeVel.Service.Servicos.Api.BankPlusApiRest.DefinicaoDeServico.NomeDoServico:
                    tempoExecucaoEdit.EditValue = ServiceConfig.TempoExecucaoApiRest / 1000;
                    tokenApiEd.EditValue = ServiceConfig.TokenApi;
                    portaApiEdt.EditValue = ServiceConfig.Porta;
                    break;

                case var nome when nome == BankPlusProcessamentoDeRetornoDePagamento.DefinicaoDeServico.NomeDoServico:
					tempoExecucaoEdit.EditValue = ServiceConfig.TempoExecucaoProcessamentoRetornoPagamento / 1000;
					break;
				case var nome when nome == BankPlusProcessamentoDeRetornoDeDda.DefinicaoDeServico.NomeDoServico:
					tempoExecucaoEdit.EditValue = ServiceConfig.TempoExecucaoProcessamentoDda / 1000;
					break;
				case var nome when nome == BankPlusProcessamentoDeExtrato.DefinicaoDeServico.NomeDoServico:
					tempoExecucaoEdit.EditValue = ServiceConfig.TempoExecucaoProcessamentoDeExtrato / 1000;
					break;
				case var nome when nome == BankPlusImportacaoRetornoConciliacaoCartao.DefinicaoDeServico.NomeDoServico:
					tempoExecucaoEdit.EditValue = ServiceConfig.TempoExecucaoImportacaoDeRetornoCartao / 1000;
					break;
				case var nome when nome == BankPlusConciliacaoAutomaticaDeCartao.DefinicaoDeServico.NomeDoServico:
					tempoExecucaoEdit.EditValue = ServiceConfig.TempoExecucaoConciliacaoAutomaticaDeCartao / 1000;
					break;
				case var nome when nome == BankPlusRegistroDeCyroNorPelaApi.DefinicaoDeServico.NomeDoServico:
					tempoExecucaoEdit.EditValue = ServiceConfig.TempoExecucaoRegistroOnlineBoletoApi / 1000;
					break;
				case var nome when nome == BankPlusIntegracaoVanOnlineApi.DefinicaoDeServico.NomeDoServico:
					tempoExecucaoEdit.EditValue = ServiceConfig.TempoExecucaoIntegracaoVanOnlineApi / 1000;
					break;

                case var nome when nome == BankPlusWebHook.DefinicaoDeServico.NomeDoServico:
                    tempoExecucaoEdit.EditValue = ServiceConfig.TempoExecucaoBankPlusWebHook / 1000;
                    break;
            }
		}

		/// <summary>
		/// Form.Shown fires only the first time the host is displayed, so this turns on the timer
		/// once.
		/// </summary>
		private void _administracaoDosServicos_Shown(object sender, EventArgs e)
		{
			try
			{
				leituraDoArquivoTimer.Enabled = true;
			}
			catch (Exception ex)
			{
				_administracaoDosServicos.ShowMessageError(ex);
			}
		}

		private void linhasDoLogEdit_EditValueChanged(object sender, EventArgs e)
		{
			try
			{
				// Changing the line count takes effect on the next timer tick.
				NumeroMaximoDeLinhas = linhasDoLogEdit.EditValue.To<int>();
			}
			catch (Exception ex)
			{
				_administracaoDosServicos.ShowMessageError(ex);
			}
		}

		private void leituraDoArquivoTimer_Tick(object sender, EventArgs e)
		{
			try
			{
				// While the pause box is checked, the log text stays frozen. The status label and
				// button states below still refresh on every tick.
				if (!pararLogCheckBox.Checked)
				{
					// The name is built once per tick, so the label and the file read always refer
					// to the same date, even across midnight.
					string somenteONomeDoArquivo = SomenteONomeDoArquivo();

					string nomeDoArquivoCompleto = ObterNomeCompletoDoArquivo(somenteONomeDoArquivo);

                    nomeDoArquivoDeLogStatis.Text = somenteONomeDoArquivo;

					// A missing file, such as before the service first writes today's log, shows a
					// single blank line. The box is cleared instead of keeping the previous
					// content.
					string[] linhas = File.Exists(nomeDoArquivoCompleto) ? ObterLinasDoArquivo(nomeDoArquivoCompleto) : new[] { " " };

					// An existing but empty file gives no lines, so this block is skipped and the
					// box keeps the text from the previous tick.
					if (linhas.Any())
					{
						try
						{
							// Lines replaces the whole text, and the colours are then applied to
							// the new text. Any colour from the previous tick is lost with the old
							// text, so highlighting must run after the text is set.
							logDosArquivos.Text = "";

							logDosArquivos.Lines = linhas.ToArray();

							// Both ERROR and FATAL are red. WARNING runs last, so its colour wins
							// where its span overlaps another keyword.
							SetColorsFor("ERROR", Color.Red, 0);

							SetColorsFor("FATAL", Color.Red, 0);

							SetColorsFor("WARNING", Color.Gold, 0);
						}
						catch (AccessViolationException ioEx)
						{
							_administracaoDosServicos.ShowMessageError(ioEx);
						}
					}
				}

				// These two calls run even while reading is paused, so the status and buttons keep
				// following the service.
				_administracaoDosServicos.AtribuirOTextoDoLabel(_definicaoDeServico, statusDoServicoStatic);

				_administracaoDosServicos.HabilitarOuDesabilitarBotoes(iniciarButton, reiniciarButton, pararButton, _definicaoDeServico);
			}
			catch (Exception ex)
			{
				// If the error message waits for the user, an enabled timer would keep ticking and
				// could raise the same error again. The timer is switched off while the message is
				// shown and then put back to its earlier state in finally. For the constructor's
				// manual call, the timer is already off, so it stays off.
				bool timerAtivo = leituraDoArquivoTimer.Enabled;
				leituraDoArquivoTimer.Enabled = false;
				try
				{
					_administracaoDosServicos.ShowMessageError(ex);
				}
				finally
				{
					leituraDoArquivoTimer.Enabled = timerAtivo;
				}
			}
		}

		private static string ObterNomeCompletoDoArquivo(string somenteONomeDoArquivo)
		{
			// The year and month parts of the relative name become subfolders under <program
			// folder>\logs.
			string nomeDoArquivoCompleto = Path.Combine(Program.ObterNomeDoDiretorio() + @"\logs\", somenteONomeDoArquivo);
			return nomeDoArquivoCompleto;
		}

		private string SomenteONomeDoArquivo()
		{
			// The name is relative to the logs folder and changes at midnight, because it is
			// rebuilt on every tick from DateTime.Now. For a display name "Envio De Email" on 5
			// March 2024 it is 2024\03\05_EnvioDeEmail.log.
			string somenteONomeDoArquivo =
				string.Format(@"{0:yyyy}\{0:MM}\{0:dd}_{1}.log", DateTime.Now, _definicaoDeServico.NomeDeExibicao.RemovaEspacos());
			return somenteONomeDoArquivo;
		}

		public string[] ObterLinasDoArquivo(string nomeDoArquivo)
		{
			// A new reader is created on every call, so the file is read again on each tick
			// instead of being followed incrementally.
			var reverseLineReader = new ReverseLineReader(nomeDoArquivo, Encoding.UTF8);

			// The reverse reader yields the newest lines first. Take keeps only the newest
			// NumeroMaximoDeLinhas lines, and Reverse puts them back in file order. For example,
			// with 50 and a 200-line file, lines 151 to 200 are shown, oldest at the top.
			var linhas = reverseLineReader.Take(NumeroMaximoDeLinhas).Reverse().ToArray();
			return linhas.ToArray();
		}

		private void LaituraDeLogUserControl_Resize(object sender, EventArgs e)
		{
			// Sizes come from the control's own Top and Left within its parent. At Top 0 and Left
			// 0 with the designed 987 by 524 size, the box becomes 977 by 454.
			logDosArquivos.Width = Width - Top - 10;
			logDosArquivos.Height = Height - Left - 7 * 10;
		}

		/// <summary>
		/// If SetTempoExecucaoServico throws the 15-second error, Save is never reached and the
		/// message is shown through the catch below.
		/// </summary>
		private void iniciarButton_Click(object sender, EventArgs e)
		{
			try
			{
				// The interval and port are saved before the confirmation. They stay saved even
				// when the user answers no.
				SetTempoExecucaoServico();

				ServiceConfig.Save();

				if (!_administracaoDosServicos.ConfirmQuertion($"Deseja iniciar o serviço [{ObterNomeServicoExibicao()}]?"))
				{
					return;
				}

				// Iniciar receives false as its second argument, while Parar and Reiniciar receive
				// true.
				ProcessoDoServico.Iniciar(_definicaoDeServico.NomeDoServico, false);
			}
			catch (Exception ex)
			{
				_administracaoDosServicos.ShowMessageError(ex);
			}
		}

		private string ObterNomeServicoExibicao()
		{
			if (_definicaoDeServico.NomeDoServico != MeldeVel.Service.Servicos.Api.BankPlusApiRest.DefinicaoDeServico.NomeDoServico)
			{
				return _definicaoDeServico.NomeDeExibicao;
			}
			// For the API, the text before the first '-' in the display name is kept, and the port
			// read from ServiceConfig is appended. That port was saved just before this call, so
			// the prompt shows the value in the field.
			string nomeDeExibicao = _definicaoDeServico.NomeDeExibicao.Split('-')[0];
			nomeDeExibicao += $" - Porta {ServiceConfig.Porta}";
			return nomeDeExibicao;
		}

		private void SetTempoExecucaoServico()
		{
			// An empty field falls back to the monitor's default wait. Otherwise the value is read
			// as whole seconds and stored as milliseconds, so 30 becomes 30000.
			var tempoEmMilisegundos = tempoExecucaoEdit.EditValue == null ? IntegrationBankServiceMonitor.TempoDeEsperaEmMilisegundos : Convert.ToInt32(tempoExecucaoEdit.EditValue) * 1000;

			// Anything under 15 s (15000 ms) is rejected before ServiceConfig changes, so a bad
			// value is never saved.
			if (tempoEmMilisegundos < (15 * 1000) && _definicaoDeServico.NomeDoServico != IntegrationBankServiceMonitor.DefinicaoDeServico.NomeDoServico)
			{
				throw new Exception($"O tempo minimo para execução de Serviços é de {15} segundos");
			}

			// A service with no case here, such as the monitor, passes the check but nothing is
			// written, so the following Save stores ServiceConfig without changes.
			switch (_definicaoDeServico.NomeDoServico)
			{
                case var nome when nome == MeldeVel.Service.Servicos.Api.BankPlusApiRest.DefinicaoDeServico.NomeDoServico:
                    ServiceConfig.TempoExecucaoApiRest = tempoEmMilisegundos;
                    // An empty port field falls back to 9992.
                    ServiceConfig.Porta = (portaApiEdt.EditValue ?? 9992).To<int>();
                    break;

                case var nome when nome == BankPlusGeracaoDeBoleto.DefinicaoDeServico.NomeDoServico:
					ServiceConfig.TempoExecucaoGeracaoBoleto = tempoEmMilisegundos;
					break;
				case var nome when nome == BankPlusGeracaoDeRemessaDeCobranca.DefinicaoDeServico.NomeDoServico:
					ServiceConfig.TempoExecucaoRemessaCobranca = tempoEmMilisegundos;
					break;
				case var nome when nome == BankPlusImpressaoDeBoleto.DefinicaoDeServico.NomeDoServico:
					ServiceConfig.TempoExecucaoImpressaoBoleto = tempoEmMilisegundos;
					break;
				case var nome when nome == BankPlusEnvioDeEmail.DefinicaoDeServico.NomeDoServico:
					ServiceConfig.TempoExecucaoEnvioEmail = tempoEmMilisegundos;
					break;
				case var nome when nome == BankPlusEnvioDeTempateEmail.DefinicaoDeServico.NomeDoServico:
					ServiceConfig.TempoExecucaoEnvioTemplateEmail = tempoEmMilisegundos;
					break;
				case var nome when nome == BankPlusImportacaoDeRetornoDeCobranca.DefinicaoDeServico.NomeDoServico:
					ServiceConfig.TempoExecucaoImportacaoRetorno = tempoEmMilisegundos;
					break;
				case var nome when nome == BankPlusProcessamentoDeRetornoDeCobranca.DefinicaoDeServico.NomeDoServico:
					ServiceConfig.TempoExecucaoProcessamentoRetorno = tempoEmMilisegundos;
					break;
				case var nome when nome == BankPlusProcessamentoDeRetornoDePagamento.DefinicaoDeServico.NomeDoServico:
					ServiceConfig.TempoExecucaoProcessamentoRetornoPagamento = tempoEmMilisegundos;
					break;
				case var nome when nome == BankPlusProcessamentoDeRetornoDeDda.DefinicaoDeServico.NomeDoServico:
					ServiceConfig.TempoExecucaoProcessamentoDda = tempoEmMilisegundos;
					break;
				case var nome when nome == BankPlusProcessamentoDeExtrato.DefinicaoDeServico.NomeDoServico:
					ServiceConfig.TempoExecucaoProcessamentoDeExtrato = tempoEmMilisegundos;
					break;
				case var nome when nome == BankPlusImportacaoRetornoConciliacaoCartao.DefinicaoDeServico.NomeDoServico:
					ServiceConfig.TempoExecucaoImportacaoDeRetornoCartao = tempoEmMilisegundos;
					break;
				case var nome when nome == BankPlusConciliacaoAutomaticaDeCartao.DefinicaoDeServico.NomeDoServico:
					ServiceConfig.TempoExecucaoConciliacaoAutomaticaDeCartao = tempoEmMilisegundos;
					break;
				case var nome when nome == BankPlusRegistroDeCyroNorPelaApi.DefinicaoDeServico.NomeDoServico:
					ServiceConfig.TempoExecucaoRegistroOnlineBoletoApi = tempoEmMilisegundos;
					break;
				case var nome when nome == BankPlusIntegracaoVanOnlineApi.DefinicaoDeServico.NomeDoServico:
					ServiceConfig.TempoExecucaoIntegracaoVanOnlineApi = tempoEmMilisegundos;
					break;

                case var nome when nome == BankPlusWebHook.DefinicaoDeServico.NomeDoServico:
                    ServiceConfig.TempoExecucaoBankPlusWebHook = tempoEmMilisegundos;
                    break;
            }
		}

		private void pararButton_Click(object sender, EventArgs e)
		{
			try
			{
				// Stopping does not read or save the interval fields.
				if (!_administracaoDosServicos.ConfirmQuertion($"Deseja parar o serviço [{_definicaoDeServico.NomeDeExibicao}]?"))
				{
					return;
				}

				ProcessoDoServico.Parar(_definicaoDeServico.NomeDoServico, true);
			}
			catch (Exception ex)
			{
				_administracaoDosServicos.ShowMessageError(ex);
			}
		}

		/// <summary>
		/// Follows the same order as the start button: the values are checked and saved first, then
		/// the user confirms.
		/// </summary>
		private void reiniciarButton_Click(object sender, EventArgs e)
		{
			try
			{
				SetTempoExecucaoServico();

				ServiceConfig.Save();

				if (!_administracaoDosServicos.ConfirmQuertion($"Deseja reiniciar o serviço [{ObterNomeServicoExibicao()}]?"))
				{
					return;
				}

				ProcessoDoServico.Reiniciar(_definicaoDeServico.NomeDoServico, true);
			}
			catch (Exception ex)
			{
				_administracaoDosServicos.ShowMessageError(ex);
			}
		}

		/// <summary>
		/// Together with MouseEnter, this makes the file name act like a link. On leave it turns
		/// black rather than back to its designed dark grey.
		/// </summary>
		private void nomeDoArquivoDeLogStatis_MouseLeave(object sender, EventArgs e)
		{
			try
			{
				nomeDoArquivoDeLogStatis.ForeColor = Color.Black;
			}
			catch (Exception ex)
			{
				_administracaoDosServicos.ShowMessageError(ex);
			}
		}

		/// <summary>
		/// Process.Start returns once Explorer is launched; nothing waits for the window.
		/// </summary>
		public void ExploreFile(string filePath)
		{
			// /select opens Explorer with the file highlighted. The quotes keep paths with spaces
			// intact.
			Process.Start("explorer.exe", $"/select,\"{filePath}\"");
		}

		private void nomeDoArquivoDeLogStatis_MouseEnter(object sender, EventArgs e)
		{
			try
			{
				nomeDoArquivoDeLogStatis.ForeColor = System.Drawing.Color.Blue;
			}
			catch (Exception ex)
			{
				_administracaoDosServicos.ShowMessageError(ex);
			}
		}

		private void nomeDoArquivoDeLogStatis_Click(object sender, EventArgs e)
		{
			try
			{
				// The name is rebuilt from the current date instead of being read from the label.
				// While reading is paused the label can still show an earlier day, but the click
				// always opens today's file.
				string somenteONomeDoArquivo = SomenteONomeDoArquivo();
				string nomeDoArquivoCompleto = ObterNomeCompletoDoArquivo(somenteONomeDoArquivo);

				// The log file is only created by the running service, so a missing file gets an
				// explanatory message instead of opening Explorer on a path that does not exist.
				if (!File.Exists(nomeDoArquivoCompleto))
					throw new Exception(
						$"O arquivo de log [{nomeDoArquivoCompleto}] não foi criado pelo serviço. Tente novamente mais tarde ou depois de iniciar o serviço");

				ExploreFile(nomeDoArquivoCompleto);
			}
			catch (Exception ex)
			{
				_administracaoDosServicos.ShowMessageError(ex);
			}
		}

		/// <summary>
		/// Colours every ordinal, case-sensitive occurrence of word. startIndex shifts each
		/// selection, and every caller passes 0. After each match the caret goes back to where the
		/// user had it, so the box does not jump to the last match.
		/// </summary>
		private void SetColorsFor(string word, Color color, int startIndex)
		{
			// Skips the search and the caret handling when the word does not appear at all.
			if (!logDosArquivos.Text.Contains(word))
			{
				return;
			}

			var lastIndex = -1;

			var selectionStart = logDosArquivos.SelectionStart;

			// The search restarts at lastIndex + 1, so overlapping matches are found and the loop
			// always ends.
			while ((lastIndex = logDosArquivos.Text.IndexOf(word, lastIndex + 1, StringComparison.Ordinal)) != -1)
			{
				try
				{
					logDosArquivos.Select((lastIndex + startIndex), word.Length);

					logDosArquivos.SelectionColor = color;

					// The caret goes back before each match is left, and the zero-length selection
					// is set to black. That colour then applies to any text typed at the caret.
					logDosArquivos.Select(selectionStart, 0);

					logDosArquivos.SelectionColor = Color.Black;
				}
				catch (Exception e)
				{
					// A failed match is only logged, and the loop goes on to the next occurrence.
					Log.Error(e.Message);
				}
			}
		}

        private void tokenButton_Click(object sender, EventArgs e)
        {
            try
            {
                // Each click replaces the token, and it is saved right away without confirmation.
                // Errors are only logged here, with no message shown to the user.
                var token = Guid.NewGuid().ToString();

                // The field and ServiceConfig change before Save. If Save fails, the new token
                // stays in the field and in memory, and the failure is only logged.
                tokenApiEd.EditValue = token;
                ServiceConfig.TokenApi = token;
                ServiceConfig.Save();
            }
            catch (Exception ex)
            {
                Log.Error(ex.Message);
            }
        }

        protected override void Dispose(bool disposing)
		{
			// components owns the refresh timer because it was created with that container, so
			// disposing the control also disposes the timer.
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Builds the layout and wires the events. The timer is created inside components with an
		/// 800 ms interval and is not enabled here; the constructor and the host's Shown event
		/// control when it starts.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LeituraDeLogUserControl));
			this.reiniciarButton = new Obberel.UI.Button();
			this.pararButton = new Obberel.UI.Button();
			this.iniciarButton = new Obberel.UI.Button();
			this.logDosArquivos = new System.Windows.Forms.RichTextBox();
			this.statusDoServicoStatic = new Obberel.UI.StaticText();
			this.linhasStatic = new Obberel.UI.StaticText();
			this.linhasDoLogEdit = new Obberel.UI.EditText();
			this.pararLogCheckBox = new Obberel.UI.CheckBox();
			this.leituraDoArquivoTimer = new System.Windows.Forms.Timer(this.components);
			this.nomeDoArquivoDeLogStatis = new Obberel.UI.StaticText();
			this.tempoExecucaoEdit = new Obberel.UI.EditText();
			this.tempoParaExecucaoStatic = new Obberel.UI.StaticText();
			this.tokenApiEd = new Obberel.UI.EditText();
			this.tokenApiLb = new Obberel.UI.StaticText();
			this.tokenButton = new Obberel.UI.Button();
            this.portaApiEdt = new Obberel.UI.EditText();
            this.portaApiLb = new Obberel.UI.StaticText();
            ((System.ComponentModel.ISupportInitialize)(this.linhasDoLogEdit.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.tempoExecucaoEdit.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.tokenApiEd.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.portaApiEdt.Properties)).BeginInit();
            this.SuspendLayout();

            this.reiniciarButton.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
			this.reiniciarButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.reiniciarButton.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("reiniciarButton.ImageOptions.Image")));
			this.reiniciarButton.Location = new System.Drawing.Point(878, 29);
			this.reiniciarButton.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
			this.reiniciarButton.Name = "reiniciarButton";
			this.reiniciarButton.Size = new System.Drawing.Size(77, 27);
			this.reiniciarButton.TabIndex = 10037;
			this.reiniciarButton.Text = "Reiniciar";
			this.reiniciarButton.Click += new System.EventHandler(this.reiniciarButton_Click);


			this.pararButton.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
			this.pararButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.pararButton.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("pararButton.ImageOptions.Image")));
			this.pararButton.Location = new System.Drawing.Point(794, 29);
			this.pararButton.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
			this.pararButton.Name = "pararButton";
			this.pararButton.Size = new System.Drawing.Size(77, 27);
			this.pararButton.TabIndex = 10036;
			this.pararButton.Text = "Parar";
			this.pararButton.Click += new System.EventHandler(this.pararButton_Click);


			this.iniciarButton.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
			this.iniciarButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.iniciarButton.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("iniciarButton.ImageOptions.Image")));
			this.iniciarButton.Location = new System.Drawing.Point(710, 29);
			this.iniciarButton.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
			this.iniciarButton.Name = "iniciarButton";
			this.iniciarButton.Size = new System.Drawing.Size(77, 27);
			this.iniciarButton.TabIndex = 10035;
			this.iniciarButton.Text = "Iniciar";
			this.iniciarButton.Click += new System.EventHandler(this.iniciarButton_Click);

			this.logDosArquivos.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
			| (System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right))));
			this.logDosArquivos.BackColor = System.Drawing.Color.Black;
			this.logDosArquivos.CausesValidation = false;
			this.logDosArquivos.ForeColor = System.Drawing.Color.White;
			this.logDosArquivos.Location = new System.Drawing.Point(0, 92);
			this.logDosArquivos.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
			this.logDosArquivos.Name = "logDosArquivos";
			this.logDosArquivos.Size = new System.Drawing.Size(976, 403);
			this.logDosArquivos.TabIndex = 5;
			this.logDosArquivos.Text = "";

			this.statusDoServicoStatic.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
			this.statusDoServicoStatic.Font = new System.Drawing.Font("Tahoma", 7.85F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.statusDoServicoStatic.ForeColor = Color.Green;
			this.statusDoServicoStatic.LinkedTo = null;
			this.statusDoServicoStatic.Location = new System.Drawing.Point(259, 3);
			this.statusDoServicoStatic.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.statusDoServicoStatic.Name = "statusDoServicoStatic";
			this.statusDoServicoStatic.Size = new System.Drawing.Size(718, 23);
			this.statusDoServicoStatic.TabIndex = 10039;
			this.statusDoServicoStatic.Text = "#Monitor";
			this.statusDoServicoStatic.TextAlign = System.Drawing.ContentAlignment.MiddleRight;

			this.linhasStatic.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
			this.linhasStatic.LinkedTo = this.linhasDoLogEdit;
			this.linhasStatic.Location = new System.Drawing.Point(8, 32);
			this.linhasStatic.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.linhasStatic.Name = "linhasStatic";
			this.linhasStatic.Size = new System.Drawing.Size(92, 17);
			this.linhasStatic.TabIndex = 10041;
			this.linhasStatic.Text = "Linhas do Log";

			this.linhasDoLogEdit.DataSourceInformation = null;
			this.linhasDoLogEdit.Location = new System.Drawing.Point(100, 32);
			this.linhasDoLogEdit.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
			this.linhasDoLogEdit.Name = "linhasDoLogEdit";
			this.linhasDoLogEdit.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 7.25F);
			this.linhasDoLogEdit.Properties.Appearance.Options.UseFont = true;
			this.linhasDoLogEdit.Properties.Appearance.Options.UseTextOptions = true;
			this.linhasDoLogEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
			this.linhasDoLogEdit.Properties.AppearanceDisabled.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(229)))), ((int)(((byte)(242)))));
			this.linhasDoLogEdit.Properties.AppearanceDisabled.Options.UseBackColor = true;
			this.linhasDoLogEdit.Properties.AppearanceDisabled.Options.UseForeColor = true;
			this.linhasDoLogEdit.Properties.AppearanceFocused.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(243)))), ((int)(((byte)(156)))));
			this.linhasDoLogEdit.Properties.AppearanceFocused.Options.UseBackColor = true;
			this.linhasDoLogEdit.Properties.AppearanceFocused.Options.UseForeColor = true;
			this.linhasDoLogEdit.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(229)))), ((int)(((byte)(242)))));
			this.linhasDoLogEdit.Properties.AppearanceReadOnly.Options.UseBackColor = true;
			this.linhasDoLogEdit.Properties.AppearanceReadOnly.Options.UseForeColor = true;
			this.linhasDoLogEdit.Properties.AutoHeight = false;
			this.linhasDoLogEdit.Size = new System.Drawing.Size(80, 17);
			this.linhasDoLogEdit.TabIndex = 0;
			this.linhasDoLogEdit.EditValueChanged += new System.EventHandler(this.linhasDoLogEdit_EditValueChanged);

			this.pararLogCheckBox.AutoSize = true;
			this.pararLogCheckBox.DataSourceInformation = null;
			this.pararLogCheckBox.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
			this.pararLogCheckBox.Location = new System.Drawing.Point(198, 32);
			this.pararLogCheckBox.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
			this.pararLogCheckBox.Name = "pararLogCheckBox";
			this.pararLogCheckBox.Size = new System.Drawing.Size(125, 19);
			this.pararLogCheckBox.TabIndex = 0;
			this.pararLogCheckBox.Text = "Parar de ler os logs";
			this.pararLogCheckBox.UseVisualStyleBackColor = true;

			this.leituraDoArquivoTimer.Interval = 800;
			this.leituraDoArquivoTimer.Tick += new System.EventHandler(this.leituraDoArquivoTimer_Tick);

			this.nomeDoArquivoDeLogStatis.AutoEllipsis = true;
			this.nomeDoArquivoDeLogStatis.Cursor = System.Windows.Forms.Cursors.Hand;
			this.nomeDoArquivoDeLogStatis.Font = new System.Drawing.Font("Tahoma", 7.85F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.nomeDoArquivoDeLogStatis.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
			this.nomeDoArquivoDeLogStatis.LinkedTo = null;
			this.nomeDoArquivoDeLogStatis.Location = new System.Drawing.Point(8, 3);
			this.nomeDoArquivoDeLogStatis.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.nomeDoArquivoDeLogStatis.Name = "nomeDoArquivoDeLogStatis";
			this.nomeDoArquivoDeLogStatis.Size = new System.Drawing.Size(450, 23);
			this.nomeDoArquivoDeLogStatis.TabIndex = 10042;
			this.nomeDoArquivoDeLogStatis.Text = "#FileName";
			this.nomeDoArquivoDeLogStatis.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.nomeDoArquivoDeLogStatis.Click += new System.EventHandler(this.nomeDoArquivoDeLogStatis_Click);
			this.nomeDoArquivoDeLogStatis.MouseEnter += new System.EventHandler(this.nomeDoArquivoDeLogStatis_MouseEnter);
			this.nomeDoArquivoDeLogStatis.MouseLeave += new System.EventHandler(this.nomeDoArquivoDeLogStatis_MouseLeave);

			this.tempoExecucaoEdit.DataSourceInformation = null;
			this.tempoExecucaoEdit.Location = new System.Drawing.Point(586, 32);
			this.tempoExecucaoEdit.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
			this.tempoExecucaoEdit.Name = "tempoExecucaoEdit";
			this.tempoExecucaoEdit.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 7.25F);
			this.tempoExecucaoEdit.Properties.Appearance.Options.UseFont = true;
			this.tempoExecucaoEdit.Properties.Appearance.Options.UseTextOptions = true;
			this.tempoExecucaoEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
			this.tempoExecucaoEdit.Properties.AppearanceDisabled.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(229)))), ((int)(((byte)(242)))));
			this.tempoExecucaoEdit.Properties.AppearanceDisabled.Options.UseBackColor = true;
			this.tempoExecucaoEdit.Properties.AppearanceDisabled.Options.UseForeColor = true;
			this.tempoExecucaoEdit.Properties.AppearanceFocused.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(243)))), ((int)(((byte)(156)))));
			this.tempoExecucaoEdit.Properties.AppearanceFocused.Options.UseBackColor = true;
			this.tempoExecucaoEdit.Properties.AppearanceFocused.Options.UseForeColor = true;
			this.tempoExecucaoEdit.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(229)))), ((int)(((byte)(242)))));
			this.tempoExecucaoEdit.Properties.AppearanceReadOnly.Options.UseBackColor = true;
			this.tempoExecucaoEdit.Properties.AppearanceReadOnly.Options.UseForeColor = true;
			this.tempoExecucaoEdit.Properties.AutoHeight = false;
			this.tempoExecucaoEdit.Size = new System.Drawing.Size(84, 17);
			this.tempoExecucaoEdit.TabIndex = 0;
			this.tempoExecucaoEdit.EditValueChanged += new System.EventHandler(this.linhasDoLogEdit_EditValueChanged);


			this.tempoParaExecucaoStatic.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
			this.tempoParaExecucaoStatic.LinkedTo = this.tempoExecucaoEdit;
			this.tempoParaExecucaoStatic.Location = new System.Drawing.Point(352, 32);
			this.tempoParaExecucaoStatic.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.tempoParaExecucaoStatic.Name = "tempoParaExecucaoStatic";
			this.tempoParaExecucaoStatic.Size = new System.Drawing.Size(234, 17);
			this.tempoParaExecucaoStatic.TabIndex = 10041;
			this.tempoParaExecucaoStatic.Text = "Tempo para Exec. em Segundos";


			this.tokenApiEd.DataSourceInformation = null;
			this.tokenApiEd.Location = new System.Drawing.Point(281, 66);
			this.tokenApiEd.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
			this.tokenApiEd.Name = "tokenApiEd";
			this.tokenApiEd.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 7.25F);
			this.tokenApiEd.Properties.Appearance.Options.UseFont = true;
			this.tokenApiEd.Properties.Appearance.Options.UseTextOptions = true;
			this.tokenApiEd.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
			this.tokenApiEd.Properties.AppearanceDisabled.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(229)))), ((int)(((byte)(242)))));
			this.tokenApiEd.Properties.AppearanceDisabled.Options.UseBackColor = true;
			this.tokenApiEd.Properties.AppearanceDisabled.Options.UseForeColor = true;
			this.tokenApiEd.Properties.AppearanceFocused.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(243)))), ((int)(((byte)(156)))));
			this.tokenApiEd.Properties.AppearanceFocused.Options.UseBackColor = true;
			this.tokenApiEd.Properties.AppearanceFocused.Options.UseForeColor = true;
			this.tokenApiEd.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(229)))), ((int)(((byte)(242)))));
			this.tokenApiEd.Properties.AppearanceReadOnly.Options.UseBackColor = true;
			this.tokenApiEd.Properties.AppearanceReadOnly.Options.UseForeColor = true;
			this.tokenApiEd.Properties.AutoHeight = false;
			this.tokenApiEd.Properties.ReadOnly = true;
			this.tokenApiEd.Size = new System.Drawing.Size(566, 17);
			this.tokenApiEd.TabIndex = 0;
			this.tokenApiEd.EditValueChanged += new System.EventHandler(this.linhasDoLogEdit_EditValueChanged);



			this.tokenApiLb.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
			this.tokenApiLb.LinkedTo = this.tokenApiEd;
			this.tokenApiLb.Location = new System.Drawing.Point(189, 66);
			this.tokenApiLb.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.tokenApiLb.Name = "tokenApiLb";
			this.tokenApiLb.Size = new System.Drawing.Size(92, 17);
			this.tokenApiLb.TabIndex = 10041;
			this.tokenApiLb.Text = "Token API";

			this.tokenButton.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
			this.tokenButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.tokenButton.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("tokenButton.ImageOptions.Image")));
			this.tokenButton.Location = new System.Drawing.Point(853, 62);
			this.tokenButton.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
			this.tokenButton.Name = "tokenButton";
			this.tokenButton.Size = new System.Drawing.Size(103, 27);
			this.tokenButton.TabIndex = 10035;
			this.tokenButton.Text = "Gerar Token";
			this.tokenButton.Click += new System.EventHandler(this.tokenButton_Click);

			this.portaApiEdt.DataSourceInformation = null;
			this.portaApiEdt.Location = new System.Drawing.Point(100, 66);
			this.portaApiEdt.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
			this.portaApiEdt.Name = "portaApiEdt";
			this.portaApiEdt.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 7.25F);
			this.portaApiEdt.Properties.Appearance.Options.UseFont = true;
			this.portaApiEdt.Properties.Appearance.Options.UseTextOptions = true;
			this.portaApiEdt.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
			this.portaApiEdt.Properties.AppearanceDisabled.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(229)))), ((int)(((byte)(242)))));
			this.portaApiEdt.Properties.AppearanceDisabled.Options.UseBackColor = true;
			this.portaApiEdt.Properties.AppearanceDisabled.Options.UseForeColor = true;
			this.portaApiEdt.Properties.AppearanceFocused.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(243)))), ((int)(((byte)(156)))));
			this.portaApiEdt.Properties.AppearanceFocused.Options.UseBackColor = true;
			this.portaApiEdt.Properties.AppearanceFocused.Options.UseForeColor = true;
			this.portaApiEdt.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(229)))), ((int)(((byte)(242)))));
			this.portaApiEdt.Properties.AppearanceReadOnly.Options.UseBackColor = true;
			this.portaApiEdt.Properties.AppearanceReadOnly.Options.UseForeColor = true;
			this.portaApiEdt.Properties.AutoHeight = false;
			this.portaApiEdt.Size = new System.Drawing.Size(80, 17);
			this.portaApiEdt.TabIndex = 0;
			this.portaApiEdt.EditValueChanged += new System.EventHandler(this.linhasDoLogEdit_EditValueChanged);


			this.portaApiLb.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
			this.portaApiLb.LinkedTo = this.portaApiEdt;
			this.portaApiLb.Location = new System.Drawing.Point(8, 66);
			this.portaApiLb.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.portaApiLb.Name = "portaApiLb";
			this.portaApiLb.Size = new System.Drawing.Size(92, 17);
			this.portaApiLb.TabIndex = 10041;
			this.portaApiLb.Text = "Porta API";

			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.nomeDoArquivoDeLogStatis);
			this.Controls.Add(this.pararLogCheckBox);
			this.Controls.Add(this.tempoParaExecucaoStatic);
			this.Controls.Add(this.tokenApiLb);
			this.Controls.Add(this.portaApiLb);
			this.Controls.Add(this.linhasStatic);
			this.Controls.Add(this.tempoExecucaoEdit);
			this.Controls.Add(this.portaApiEdt);
			this.Controls.Add(this.tokenApiEd);
			this.Controls.Add(this.linhasDoLogEdit);
			this.Controls.Add(this.statusDoServicoStatic);
			this.Controls.Add(this.logDosArquivos);
			this.Controls.Add(this.reiniciarButton);
			this.Controls.Add(this.pararButton);
			this.Controls.Add(this.tokenButton);
			this.Controls.Add(this.iniciarButton);
			this.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
			this.Name = "LeituraDeLogUserControl";
			this.Size = new System.Drawing.Size(987, 524);
			this.Resize += new System.EventHandler(this.LaituraDeLogUserControl_Resize);
            ((System.ComponentModel.ISupportInitialize)(this.linhasDoLogEdit.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.tempoExecucaoEdit.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.tokenApiEd.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.portaApiEdt.Properties)).EndInit();
            this.ResumeLayout(false);
			this.PerformLayout();

		}
	}
}
