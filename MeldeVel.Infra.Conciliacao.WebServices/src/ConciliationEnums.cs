// Enumerations of the reconciliation file's XML (ConciliationFile, ConciliatedTransaction, Event), whose
// generated classes lost them. Members are the ones the readers use; the XML carries them by name.

/// <remarks/>
[System.SerializableAttribute()]
public enum EventCategory
{
	Undefined,
	Adjust,
	Capture,
	Payment,
	BatchPayment,
	Acceleration,
	Unscheduling,
	Reversal,
	Chargeback,
	Anticipation,
	BatchAnticipation,
	BatchAdjustment,
	Rescheduling,
	AnticipationOperationCost,
	RetainedValue,
	RetainedValuePayment,
	RetainedValueDebit,
	AnticipatedAdjusts,
	InstallmentsRounding,
	AnticipatedReversal,
	UndefinedAdjust,
	AccumulatedDebit,
	ServiceFee,
}

/// <remarks/>
[System.SerializableAttribute()]
public enum EventType
{
	Realized,
}

/// <remarks/>
[System.SerializableAttribute()]
public enum ConciliationType
{
}

/// <remarks/>
[System.SerializableAttribute()]
public enum ProcessingType
{
}
