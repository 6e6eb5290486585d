/*
 * Declares the callbacks that a receiver of device communication implements. It has one connect
 * callback, a generic response hook and one handler per typed command, grouped by protocol layer.
 * It also has notices for file download and upload progress, finish and cancel, plus protocol
 * errors and raw received bytes. The interface fixes only signatures and sets no call order.
 */
using System;
using System.IO;
using System.Collections.Generic;

using FileUtils;
using SYRAVIO.Comm;
using LanguageHandler;

namespace PcTool8620
{
	[CLSCompliant(false)]
	public interface CommandHandler
	{
		void HandleConnectAction(Object SComExObject, OnConnectEventArgs e);

		void HandleResponse(GenericCommand cmd);

		// Layer 1
		void HandleGetProtocolVersion(CmdGetProtocolVersion cmd);
		void HandleGetMaxPacketLen(CmdGetMaxPacketLen cmd);
		void HandleRestart(CmdRestart cmd);

		// Layer 2.1
		void HandleLogin(CmdLogin cmd);
		void HandleLogout(CmdLogout cmd);
		void HandleGetLoginLevel(CmdGetLoginLevel cmd);

		void HandleGetDeviceID(CmdGetDeviceID cmd);
		void HandleGetFirmware(CmdGetFirmware cmd);

		// Layer 3
		void HandleGetDisplayDimension(CmdGetDisplayDimension cmd);
		void HandleGetDisplayState(CmdGetDisplayState cmd);
		void HandleGetDisplayLine(CmdGetDisplayLine cmd);
		void HandleSetKeyState(CmdSetKeyState cmd);

		void HandleBeginRemoteControl(CmdBeginRemoteControl cmd);
		void HandleEndRemoteControl(CmdEndRemoteControl cmd);

		void HandleRequestLogFileNames(CmdRequestLogFileNames cmd);
		void HandleGetNextLogFileName(CmdGetNextLogFileName cmd);
		void HandleDeleteLogFile(CmdDeleteLogFile cmd);
		
		/// <summary>
		/// Progress arrives one line at a time, given as its index out of totalLines together with
		/// the line text and its parser response string.
		/// </summary>
		void OnDownloadProgress(EFileType eFileType, int currentLineIndex, int totalLines,
								string currentLine, string currentLineParserResponse);
		void OnDownloadFinished(EFileType eFileType);
		void OnUploadProgress(EFileType eFileType, string sFileName, int bytesReceived);
		/// <summary>
		/// Both finish and cancel hand over the StringWriter buffer that belongs to the named file.
		/// </summary>
		void OnUploadFinished(EFileType eFileType, string sFileName, StringWriter sBuffer);
		void OnUploadCancelled(EFileType eFileType, string sFileName, StringWriter sBuffer);
		
		void OnProtocolError(CommException exc);

		/// <summary>
		/// Raw bytes arrive as a plain List, with no command type attached.
		/// </summary>
		void OnReceiveRaw(List<byte> b);
	}
}
