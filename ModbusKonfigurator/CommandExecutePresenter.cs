/*
 * Runs a list of command transactions one after another on a background task and reports progress
 * through an IProgressCallback. On errors, warnings, exceptions and probe replies it asks the user
 * how to proceed, using message boxes run on the UI thread. Execute starts Run. Run calls Begin
 * once, SetText and Increment for each command, and End once in its finally block with OK or
 * Abort. A retry loops without advancing the enumerator, so the same item executes again.
 */
using CommandTransactionLib;
using ModbusCommandsLib;
using ModbusKonfigurator.Properties;
using Progress;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Threading.Tasks;
using System.Windows.Forms;
using ModbusCommandsLib.Commands;
using HartUniversalCommandsLib;

namespace ModbusKonfigurator
{
	class CommandExecutePresenter
	{
		/// <summary>
		/// Matches MessageBox.Show(owner, text, caption, buttons, icon), so view.Invoke can show
		/// the dialog on the UI thread and return its DialogResult.
		/// </summary>
		private delegate DialogResult MessageBoxInvoker(IProgressCallback owner, string message, string caption, MessageBoxButtons buttons, MessageBoxIcon icon);

		IList commands;
		IProgressCallback view;
		/// <summary>
		/// Number of consecutive no-response results accepted for one command before it falls
		/// through to the status checks.
		/// </summary>
		int maxReplyAfterNoResponseError = 3;

		public CommandExecutePresenter(IProgressCallback view, IList commands)
		{
			this.view = view;
			this.commands = commands;
		}

		public Task Execute()
		{
			// Runs Run on a thread-pool thread; the returned task lets a caller wait for
			// completion.
			return Task.Factory.StartNew(Run);
		}

		public void Run()
		{
			DialogResult result = DialogResult.OK;
			try
			{
				int noreplycnt = 0;
				view.Begin(0, commands.Count);
				IEnumerator enumerator = commands.GetEnumerator();
				// An empty list returns here, and the finally block still calls view.End with OK.
				if (!enumerator.MoveNext())
					return;
				while (true)
				{
					if (view.IsAborting)
						break;
					ICommand command = enumerator.Current as ICommand;
					view.SetText(command.Description);
					try
					{
						command.Execute();
						if (view.IsAborting)
							break;
						if (command.Status is NoResponseStatus)
						{
							// With the limit of 3, the first and second missing replies repeat the
							// command silently. The third resets the counter and continues to the
							// error handling.
							if (++noreplycnt < maxReplyAfterNoResponseError)
								continue;
							noreplycnt = 0;
						}

						// Errors and warnings from the two probe commands are never shown.
						// Instead, any reply other than no response triggers the conflict prompts
						// below.
						bool isProbingDevice = (command is ModbusCommandTransaction
							&& (command as ModbusCommandTransaction).Command is ProbeModbusCommand0);
						bool isProbingHart = (command is HartShortCommandTransaction
							&& (command as HartShortCommandTransaction).Command is ProbeConfigCommand0);
						if (command.Status.IsError && !isProbingDevice && !isProbingHart)
						{
							DialogResult resultFromView =
								(DialogResult)view.Invoke(new MessageBoxInvoker(MessageBox.Show),
									new object[]{
										view,
										command.Status.ToString(), 
										"Error", 
										MessageBoxButtons.AbortRetryIgnore,
										MessageBoxIcon.Exclamation
									});
							// Ignore, being neither Abort nor Retry, falls through to the
							// increment and the next command.
							if (resultFromView == DialogResult.Abort)
							{
								result = DialogResult.Abort;
								break;
							}
							else if (resultFromView == DialogResult.Retry)
							{
								continue;
							}
						}
						else if (command.Status.IsWarning && !isProbingDevice && !isProbingHart)
						{
							//popup warning
							view.Invoke(new MessageBoxInvoker(MessageBox.Show),
								new object[]{
									view,
									command.Status.ToString(),
									"Warning",
									MessageBoxButtons.OK,
									MessageBoxIcon.Asterisk
								});
						}

						// Retry repeats the probe; Cancel returns, so view.End runs with the
						// result still OK.
						if (isProbingDevice && !(command.Status is NoResponseStatus))
						{
							// another asset management found probing address
							if (((DialogResult)view.Invoke(
									new MessageBoxInvoker(MessageBox.Show),
									new object[]{
										view,
										"Address has already been assigned to another device!", 
										"Warning", 
										MessageBoxButtons.RetryCancel,
										MessageBoxIcon.Hand
									})) == DialogResult.Retry)
								continue;
							else
								return;
						}
						if (isProbingHart && !(command.Status is NoResponseStatus))
						{
							// another asset management found probing address
							if (((DialogResult)view.Invoke(
									new MessageBoxInvoker(MessageBox.Show),
									new object[]{
										view,
										"There is another device in config mode in this network!",
										"Warning", 
										MessageBoxButtons.RetryCancel,
										MessageBoxIcon.Hand
									})) == DialogResult.Retry)
								continue;
							else
								return;
						}
					}
					catch (Exception e)
					{
						DialogResult resultFromViewException =
							(DialogResult)view.Invoke(
								new MessageBoxInvoker(MessageBox.Show),
								new object[]{
									view,
									e.Message,
									"Exception in " + e.Source,
									MessageBoxButtons.AbortRetryIgnore,
									MessageBoxIcon.Hand
								});
						if (resultFromViewException == DialogResult.Abort)
						{
							result = DialogResult.Abort;
							break;
						}
						else if (resultFromViewException == DialogResult.Retry)
						{
							continue;
						}
					}
					view.Increment(1);
					noreplycnt = 0;
					if (!enumerator.MoveNext())
						break;
				}
			}
			catch (Exception e)
			{
				// An exception raised while the user is aborting is dropped silently, and the
				// result stays OK.
				if (!view.IsAborting)
				{
					view.Invoke(
						new MessageBoxInvoker(MessageBox.Show), 
						new object[]{
							view,
							e.Message,
							"Exception in " + e.Source,
							MessageBoxButtons.OK,
							MessageBoxIcon.Hand
						});
					result = DialogResult.Abort;
				}
			}
			finally
			{
				view.End(result);
			}
		}
	}
}
