/*
 * Runs a list of commands on a background thread, cycling through them repeatedly until the
 * progress view reports an abort. Each pass sets the view's text and executes the command. After a
 * result it calls the update delegate and, if one was given, the status delegate. A no-response
 * status retries the same command before its result is reported. When the loop ends, the view is
 * always ended with OK.
 */
using System;
using System.Collections;
using System.Threading;
using System.Windows.Forms;
using CommandTransactionLib;
using Progress;

namespace ModbusKonfigurator
{
	internal class CommandExecuteInBackgroundPresenter
	{
		public delegate void UpdateViewDelegate();

		public delegate void UpdateStatusDelegate(ICommandStatus status);

		public CommandExecuteInBackgroundPresenter(IProgressCallback view, IList commands,
			UpdateViewDelegate  updateInvoker) : this(view, commands, updateInvoker, null)
		{
		}

		public CommandExecuteInBackgroundPresenter(IProgressCallback view, IList commands,
			UpdateViewDelegate updateInvoker, UpdateStatusDelegate statusUpdater)
		{
			_view = view;
			_commands = commands;
			_updateInvoker = updateInvoker;
			_statusUpdater = statusUpdater;
			// Run indexes the list from position 0 and wraps back to it, so an empty list is
			// rejected here.
			if (_commands.Count == 0)
				throw new ArgumentException("commands");
		}

		public void Execute()
		{
			var thread =  new Thread(Run);
			Program.SetCurrentUICulture(thread);
			// A background thread does not keep the process alive when the application exits.
			thread.IsBackground = true;
			thread.Start();
		}

		public void Run()
		{
			var returnValue = DialogResult.OK;
			try
			{
				var noResponseCounter = 0;
				_view.Begin(0, _commands.Count);
				while (true)
				{
					if (_view.IsAborting)
						break;
					var currentCommand = _commands[_currentCommand] as ICommand;
					_view.SetText(currentCommand.Description);
					try
					{
						currentCommand.Execute();
						if (_view.IsAborting)
							break;
						if ((currentCommand.Status as NoResponseStatus) != null)
						{
							noResponseCounter++;
							// The same command is retried without advancing. With the limit of 3,
							// the first and second no-response continue, and the third falls
							// through and is reported.
							if (noResponseCounter < maxReplyAfterNoResponseError)
								continue;
						}
						if (currentCommand.Status.IsError)
						{
							_updateInvoker();
							UpdateStatus(currentCommand);

						}
						else if (currentCommand.Status.IsWarning)
						{
							_updateInvoker();
							UpdateStatus(currentCommand);
						}
						else
						if (!_view.IsAborting)
						{
							_updateInvoker();
							UpdateStatus(currentCommand);
						}
					}
					catch (Exception)
					{
					}
					_view.Increment(1);
					noResponseCounter = 0;
					_currentCommand++;
					// Wrapping the index makes the loop endless: for 3 commands the order is 0, 1,
					// 2, 0, and only IsAborting stops it.
					if (_currentCommand == _commands.Count)
						_currentCommand = 0;
				}
			}
			catch (Exception)
			{
			}
			finally
			{
				_view.End(returnValue);
			}
		}

		private delegate DialogResult MessageBoxInvoker(IProgressCallback owner, string message, string caption,
			MessageBoxButtons buttons, MessageBoxIcon icon);

		private readonly IProgressCallback _view;
		private readonly IList _commands;
		private readonly UpdateViewDelegate _updateInvoker;
		private readonly UpdateStatusDelegate _statusUpdater;
		private const int maxReplyAfterNoResponseError = 3;
		private int _currentCommand;

		private void UpdateStatus(ICommand command)
		{
			if (_statusUpdater != null && !_view.IsAborting)
				_statusUpdater(command.Status);

		}
	}
}
