/*
 * A dialog view model that holds the connection, kernel, room, audio setup and mode flags passed
 * to its constructor. On first access it builds an OutputRefMatrixVM from them, and it returns
 * that same instance on every later access.
 */
using System;
using Model;
using Model.Interfaces;
using RmrProtocol_V10;

namespace PCOutputRefMatrix.ViewModel
{
	public class OutputRefMatrixDlgVM
	{
		#region Class Data

		private ICommunicationManager _commMgr;
		private IKernelManager _kernelMgr;
		private readonly Kernel _kernel;
		private readonly PhysicalRoom _physRoom;
		private readonly Subroom _subroom;
		private readonly AudioConfiguration _audioConfig;
		private readonly IKernelWrapper _kernelWrapper;
		private readonly bool _isMacroRecordMode;
		private readonly bool _isControlMode;
		private readonly UInt32 _selectedOutputRefID;
		private OutputRefMatrixVM _outRefMatrixVM;
		#endregion


		/// <summary>
		/// Only stores its arguments; selectedOutputRefID defaults to 0 when not given.
		/// </summary>
		public OutputRefMatrixDlgVM(ICommunicationManager commMgr, IKernelManager kernelMgr, Kernel kernel, PhysicalRoom physicalRoom, Subroom subroom, AudioConfiguration audioConfig, IKernelWrapper kernelWrapper, bool isMacroRecordMode, bool isControlMode, UInt32 selectedOutputRefID = 0)
		{
			_commMgr = commMgr;
			_kernelMgr = kernelMgr;
			_kernel = kernel;
			_physRoom = physicalRoom;
			_subroom = subroom;
			_audioConfig = audioConfig;
			_kernelWrapper = kernelWrapper;
			_isMacroRecordMode = isMacroRecordMode;
			_isControlMode = isControlMode;
			_selectedOutputRefID = selectedOutputRefID;
		}

		public OutputRefMatrixVM OutRefMatrixVM
		{
			get
			{
				// Created on first read and cached, so every later read returns the same matrix
				// view model.
				return _outRefMatrixVM ?? (_outRefMatrixVM = new OutputRefMatrixVM(_commMgr, _kernelMgr, _kernel, _physRoom,
					_subroom, _audioConfig, _kernelWrapper, _isMacroRecordMode, _isControlMode, _selectedOutputRefID));
			}
		}
	}
}
