/* Stand-in for libobjc and the native crash-reporting framework, which are not on this machine.
 * It answers only the messages that the bindings in src/ send: a class is a handle that names it, an
 * object keeps what the managers' messages hand it and describes it on request. Built into libobjc.so
 * by Xamarin.iOS.csproj. */
#define _GNU_SOURCE
#include <pthread.h>
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>

typedef struct objc_class {
	struct objc_class *next;
	char name[];
} *Class;

typedef struct objc_object {
	Class isa;
	char *identifier;
	struct objc_object *delegate;
	int started, autoSubmitCrashReport;
	char *description;
} *id;

struct objc_super {
	id receiver;
	Class super_class;
};

static Class classes;
static pthread_mutex_t classes_lock = PTHREAD_MUTEX_INITIALIZER;

Class objc_getClass (const char *name)
{
	pthread_mutex_lock (&classes_lock);
	Class cls = classes;
	while (cls && strcmp (cls->name, name))
		cls = cls->next;
	if (!cls) {
		cls = malloc (sizeof *cls + strlen (name) + 1);
		strcpy (cls->name, name);
		cls->next = classes;
		classes = cls;
	}
	pthread_mutex_unlock (&classes_lock);
	return cls;
}

static const char *yes_no (int value)
{
	return value ? "YES" : "NO";
}

void *objc_msgSend (void *receiver, const char *sel, void *arg1, void *arg2)
{
	id self = receiver;
	int with_delegate = !strcmp (sel, "configureWithIdentifier:delegate:");
	if (!strcmp (sel, "alloc")) {
		self = calloc (1, sizeof *self);
		self->isa = receiver;
		return self;
	} else if (with_delegate || !strcmp (sel, "configureWithIdentifier:")) {
		/* The caller releases its string right after the send, so keep a copy. */
		free (self->identifier);
		self->identifier = arg1 ? strdup (arg1) : NULL;
		self->delegate = with_delegate ? arg2 : NULL;
	} else if (!strcmp (sel, "startManager")) {
		if (self->identifier)
			self->started = 1;
	} else if (!strcmp (sel, "setAutoSubmitCrashReport:")) {
		/* A BOOL arrives as a 32-bit int; the upper half of the register is undefined. */
		self->autoSubmitCrashReport = (int32_t) (intptr_t) arg1 != 0;
	} else if (!strcmp (sel, "description")) {
		free (self->description);
		if (asprintf (&self->description, "<%s: identifier=%s delegate=%s started=%s autoSubmitCrashReport=%s>",
				self->isa->name, self->identifier ? self->identifier : "(nil)",
				self->delegate ? self->delegate->isa->name : "(nil)",
				yes_no (self->started), yes_no (self->autoSubmitCrashReport)) < 0)
			self->description = NULL;
		return self->description;
	}
	return NULL;
}

void *objc_msgSendSuper (struct objc_super *super, const char *sel, void *arg1, void *arg2)
{
	return objc_msgSend (super->receiver, sel, arg1, arg2);
}
